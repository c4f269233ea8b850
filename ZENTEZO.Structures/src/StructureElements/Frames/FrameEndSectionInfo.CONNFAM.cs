using ZENTEZO.Structures.Connections.Foundations;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Sizes of a column's end section as the column base connections read them.
    public partial class FrameEndSectionInfo
    {
        /// <summary>
        /// Depth of the section (its height).
        /// </summary>
        public float D => (float)(Frame?.Section?.GetBound().Height ?? 0);

        /// <summary>
        /// Width of the section.
        /// </summary>
        public float B => (float)(Frame?.Section?.GetBound().Width ?? 0);

        /// <summary>
        /// Web and flange thickness of the section (a rectangular tube's wall, t, for both).
        /// </summary>
        public float Web => Frame?.Section is FrameSections.SingleSections.RectanglePipeSection tube ? tube.t : (float)(Frame?.Section?.WebThickness ?? 0);

        public float Flange => Frame?.Section is FrameSections.SingleSections.RectanglePipeSection tube ? tube.t : (float)(Frame?.Section?.tfs ?? 0);

        /// <summary>
        /// Angle (degrees) the end is cut at in the section's plane, set by the base connection.
        /// </summary>
        public float LocalCutAngle { get; set; }

        /// <summary>
        /// The section's turn (degrees) about the member's axis.
        /// </summary>
        public float LocalZRotation => Frame?.RotationAngle ?? 0;

        /// <summary>
        /// The section's points in the axes of the column base.
        /// </summary>
        public EndSectionPoints GetInfo()
        {
            return new EndSectionPoints(B, D, Web, Flange);
        }
    }

    /// <summary>
    /// Points of a wide-flange end section in the axes of the column base (X along the flanges,
    /// Y along the web, the origin on the column axis).
    /// </summary>
    public class EndSectionPoints
    {
        public EndSectionPoints(float b, float d, float web, float flange)
        {
            B = b;
            D = d;
            Web = web;
            Flange = flange;
        }

        public float B { get; }
        public float D { get; }
        public float Web { get; }
        public float Flange { get; }

        /// <summary>
        /// The point of the section named: the web's ends inside the flanges.
        /// </summary>
        public Point GetPoint(TunesForFrame tune)
        {
            switch (tune)
            {
                case TunesForFrame.TopWeb: return new Point(0, D / 2 - Flange);
                default: return new Point(0, -(D / 2 - Flange));
            }
        }

        /// <summary>
        /// The point halfway between the two points named.
        /// </summary>
        public Point GetMiddlePoint(TunesForFrame a, TunesForFrame b)
        {
            return (GetPoint(a) + GetPoint(b)) * 0.5;
        }
    }
}
