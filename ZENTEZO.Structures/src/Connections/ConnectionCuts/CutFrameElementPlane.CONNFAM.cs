using ZENTEZO.Structures.StructureElements;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Members the connections use on their plane cuts.
    public partial class CutFrameElementPlane
    {
        /// <summary>
        /// The element the plane cuts.
        /// </summary>
        public StructureElement ParentElement { get; set; }

        /// <summary>
        /// The member's end cut square to it the gap off the face of the main member it meets.
        /// </summary>
        public static CutFrameElementPlane AtFace(StructureElements.Frames.Frame member, StructureElements.Frames.Frame main, double gap)
        {
            return new CutFrameElementPlane(new CutElements.CutFrame(member, (float)gap, 0, default, CutElements.PlaneCutOptionMulti.partialrayparallel), new CutElements.CutMain(main, 0, CutElements.PlaneCutOptionMulti.partialrayparallel));
        }
    }
}
