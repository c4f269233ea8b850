using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FemModels
{
    // Where and how a frame end is released.
    public partial class RelaseInfo
    {
        /// <summary>
        /// The frame released, and its end (0 start, 1 end).
        /// </summary>
        public Frame Frame;

        public int end;

        /// <summary>
        /// Position of the release from the end node, between 0 and 1; null when not given.
        /// </summary>
        public double? position;

        /// <summary>
        /// The element the release interacts with; null when there is none to apply.
        /// </summary>
        public object interaction;

        /// <summary>
        /// Direction of the release; null for no direction.
        /// </summary>
        public Vector3d? Releasex;

        public double Rotation;

        /// <summary>
        /// The up direction the release is oriented by.
        /// </summary>
        public Vector3d up;
    }
}
