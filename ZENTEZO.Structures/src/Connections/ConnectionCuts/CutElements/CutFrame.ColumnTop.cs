using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    // The cut of a column at its top plate, and the texts shown for it.
    public partial class CutFrame
    {
        /// <summary>
        /// Cuts the frame's end at the plate, the offset from it.
        /// </summary>
        public CutFrame(Frame frame, PartPlate plate, double ofset, bool atplate)
            : this(frame, (float)ofset, 0, default(FrameEndCutOption), PlaneCutOptionMulti.plane, atplate ? new[] { plate } : new PartPlate[0])
        {
        }

        /// <summary>
        /// Kinds of text shown for the cut.
        /// </summary>
        public enum ResultTextMeassage
        {
            CutStatus,
        }

        public Dictionary<ResultTextMeassage, string> ToolTipTexts { get; } = new Dictionary<ResultTextMeassage, string>();

        public void ToolityTextAdd(string text, ResultTextMeassage kind)
        {
            ToolTipTexts[kind] = text;
        }
    }
}
