using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // The frame an end section belongs to, and the values of that frame the end calculation reads.
    public partial class FrameEndSectionInfo
    {
        public Frame Frame { get; set; }

        /// <summary>
        /// Length of the frame (the end position along it).
        /// </summary>
        public double FrameLenght => Frame.Length;

        /// <summary>
        /// The frame's section alignment factors, applied to the section offsets.
        /// </summary>
        public Vector3d SectionAlignment => Frame.SectionAlignment;

        /// <summary>
        /// The alignment a combined end result was made with.
        /// </summary>
        internal Vector3d centerAlignment;
    }
}
