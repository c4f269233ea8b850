/*
 * Records a frame's position state. The frame and position option are set at construction.
 * UpdateInfo copies the frame's section, rotation angle, arc direction, arc radius and radius
 * array into this record, then calls SetPoints. IsChanged reports a change on every call.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Changes
{
    public class FramePositionChanges : Changes
    {
        /// <summary>
        /// Lets subclasses such as the purlin variant be built without a frame, so Frame stays null
        /// until it is assigned.
        /// </summary>
        protected FramePositionChanges()
        {
        }

        public FramePositionChanges(Frame frame, PositionOption positionoption)
        {
            Frame = frame;
            PositionOption = positionoption;
        }
        public Frame Frame { get; set; }
        public FrameSections.SectionContainer Section { get; set; }
        public float RotationAngle
        {
            get; set;
        }
        public ZENTEZO.FiniteElements.Groups.ArcDirection ArcDir
        {
            get; set;
        }
        public float ArcRadius { get; set; }

        public float[] PolybBeamRadius { get; set; }

        public PositionOption PositionOption { get; set; }
        public override void UpdateInfo()
        {
            // Null when the frame has no frame section. Frame itself must be non-null, because the
            // following lines read it directly.
            Section = (this.Frame as INeedFrameSection)?.FrameSection;
            RotationAngle = Frame.RotationAngle;
            ArcDir = Frame.ArcDir;
            ArcRadius = Frame.ArcRadius;
            PolybBeamRadius = Frame.PolybBeamRadius;
            SetPoints();
        }

        private void SetPoints()
        {
        }

        public override bool IsChanged()
        {
            return true;
        }
    }
}
