using ZENTEZO;
using ZENTEZO.CrossSections;
using ZENTEZO.Graphics;
using ZENTEZO.MaterialDatabase;
using ZENTEZO.SecondaryObjects;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.TeklaApi;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Utilities;
using System;
using System.Linq;
using System.Windows;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    /// <summary>
    /// Round end plate tied to one end of a frame member, offset from that end along the end
    /// section's view normal.
    /// </summary>
    public class PartPlateFrameEndRadial : PartPlate, IEndPlate
    {

        bool startNode;
        Frame frame;
        internal float normalofset;
        internal float r;
        internal FrameEndSectionInfo EndSectionInfo;
        /// <summary>
        /// The position is always derived from the frame and offset, and the setter discards its
        /// value. Example: end point (0,0,1000), normal (0,0,1), normalofset 10 gives (0,0,1010).
        /// </summary>
        protected new Vector3d Position
        {
            // Needs frame and EndSectionInfo assigned; startNode picks EndPoints[0], otherwise
            // EndPoints[1].
            get => frame.EndPoints[startNode ? 0 : 1].PointAsVector3d + EndSectionInfo.View.Normal.XYZ.To<Vector3d>() * normalofset;
            set { }
        }
        public PartPlateFrameEndRadial()
        {
        }
        public PartPlateFrameEndRadial(Frame frame, bool IsstartNode) : base(new Array<AnchorData>())
        {
            this.frame = frame;
            this.startNode = IsstartNode;
            // Registers with the first section-holding element connected to the frame; if there is
            // none, nothing is registered.
            frame.ConnectedElements.FirstOrDefault(d => d is ISectionHolder)?.ConnectedElements.Add(this);
            ElementsThatThisDepend.Add(frame);
            ElementsThatThisDepend.Add(MajorAxis);
            AlwaysSelected = true;

        }
        public bool StartNode
        {
            get { return true; }
            set { }
        }

        public Frame EndPlateFrame
        {
            get { return null; }
            set { }
        }

        internal override StructureElement[] GetUsedStructureElements()
        {
            return null;
        }
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
        public float NormalOfset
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




        protected override Vector3d BaseMidPlanePosition
        {
            get { return null; }
        }

        [System.ComponentModel.Browsable(false)]

        public override Vector3d MassCenter
        {
            get { return null; }
        }
        public float R
        {
            get { return 0; }
            set { }
        }
        public float Rreal
        {
            get { return 0; }
        }

        public float CalculateRealR()
        {
            return 0;
        }

        protected virtual void SetupPlate()
        {

        }
    }
}
