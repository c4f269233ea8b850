using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public class WebPlate : PartPlate, IRectanglePlate
    {
        internal Frame PositionFrame;
        internal float topofset;
        internal float b;
        internal float h;
        private Frame frame;
        public WebPlateDock dock;
        public WebPlate() { }
        public WebPlate(Frame frame, Frame positionframe, WebPlateDock dock) { }

        /// <summary>
        /// Reads 0 whatever is assigned; B and H behave the same.
        /// </summary>
        public float TopOfset
        {
            get { return 0; }
            set { }
        }
        public float B
        {
            get { return 0; }
            set { }
        }
        public float H
        {
            get { return 0; }
            set { }
        }

        protected override void CreateInner()
        {
        }
        protected override void UpdateInner()
        {
        }
        public Frame Frame
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// Gives the same position as PartPlate; this override adds nothing to it.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition
        {
            get { return base.BaseMidPlanePosition; }
        }

        /// <summary>
        /// Explicit interface members are reachable only through an IRectanglePlate reference and
        /// are separate from the public B and H, so changing those alters none of these.
        /// </summary>
        float IRectanglePlate.Bleft
        {
            get { return 0; }
        }

        float IRectanglePlate.BRight
        {
            get { return 0; }
        }

        float IRectanglePlate.HTop
        {
            get { return 0; }
        }

        float IRectanglePlate.HBottom
        {
            get { return 0; }
        }

        float IRectanglePlate.H
        {
            get { return 0; }
        }

        float IRectanglePlate.B
        {
            get { return 0; }
        }

        public override ConnectionElement CreateCopy()
        {
            return null;
        }

        /// <summary>
        /// Never true or false; callers must accept null.
        /// </summary>
        protected override bool? CalculateContitionalVisibleinner()
        {
            return null;
        }

    }
}
