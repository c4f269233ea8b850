using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    /// <summary>
    /// A member's line from its start (PointA) to its end (PointB), with the member's axes.
    /// </summary>
    public class FrameInterval
    {
        readonly Frame frame;

        public FrameInterval(Frame frame)
        {
            this.frame = frame;
        }

        public Vector3d PointA => frame.DrawStart;

        public Vector3d PointB => frame.DrawEnd;

        public FrameLocalAxes LocalCoordinateSystem => frame.LocalCoordinateSystem;
    }

    /// <summary>
    /// The members laid between pairs of main frames.
    /// </summary>
    public static class MeshFrameArray
    {
        /// <summary>
        /// One set of members per pair of frames, from the first to the last of its points (the
        /// creator gets the two ends, the pair's index, the pair count and the two frames'
        /// directions; the normal is the side the members' sections face).
        /// </summary>
        public static StructureElement[] Create(Frame[][] frames, Vector3d[][] points, Vector3d normal, Func<Vector3d, Vector3d, int, int, Vector3d, Vector3d, StructureElement[]> creator)
        {
            var elements = new List<StructureElement>();
            for (int i = 0; i < frames.Length; i++)
                elements.AddRange(creator(points[i][0], points[i][points[i].Length - 1], i, frames.Length, frames[i][0].Direction, frames[i][1].Direction));
            return elements.ToArray();
        }
    }
}
