using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Sizes and lines of a member that the connection parts place themselves by.
    /// </summary>
    public static class ConnectionFrameExtensions
    {
        /// <summary>
        /// Diameter of the bolt holes on the member (none: 0).
        /// </summary>
        public static float GetHoleDiameter(this Frame frame) => 0f;

        /// <summary>
        /// Half the thickness of the member's web (its thinnest wall).
        /// </summary>
        public static float GetWebHalfThickness(this Frame frame) => (frame.Section?.GetMinThicknes() ?? 0f) / 2f;

        /// <summary>
        /// Distance from the member's axis to the right (top) face of its web.
        /// </summary>
        public static float GetWebRightOrTopOffset(this Frame frame) => frame.GetWebHalfThickness();

        /// <summary>
        /// Weld length on the member: its thinnest wall.
        /// </summary>
        public static float GetWeldLenght(this Frame frame) => frame.Section?.GetMinThicknes() ?? 0f;

        public static float GetOuterDiameter(this Frame frame) => (float)frame.OuterDiameter;

        public static float GetOuterRadius(this Frame frame) => (float)frame.OuterDiameter / 2f;

        public static double GetWidth(this Frame frame) => frame.Width;

        /// <summary>
        /// The member's right edge line (along the member, half its width to the side), moved along
        /// the member by ofset.
        /// </summary>
        public static ConnectionParts.BraceGussets.GussetSegment GetRightVert2(this Frame frame, float ofset)
        {
            var side = frame.DirectionY * (frame.Width / 2) + frame.DirectionX * ofset;
            return new ConnectionParts.BraceGussets.GussetSegment(frame.DrawStart + side, frame.DrawEnd + side);
        }

        /// <summary>
        /// The member's local axes (x along it, y across, z up).
        /// </summary>
        public static Vecd[] GetRelativeAxes(this Frame frame) => new Vecd[] { frame.DirectionX, frame.DirectionY, frame.DirectionZ };

        /// <summary>
        /// The shortest segment from the member's axis to the chord's axis (its midpoint is where
        /// they meet).
        /// </summary>
        public static RayD GetIntersectionWithChord(this Frame frame, Frame chord) => frame.HeadTail.ShortestDistanceBetweenLines(chord.HeadTail);
    }
}
