using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    /// <summary>
    /// Full-depth shear plate that joins a frame to a main frame; its centre is found from the end
    /// of the connected frame selected by IsBottomOfsetFix.
    /// </summary>
    public partial class PartShearPlateFullDepth : PartPlate
    {
        internal PartShearPlateFullDepth() : base() { }

        public PartShearPlateFullDepth(Frame mainframe, Frame frame,
            bool IsStartNode, ShearPlatePosition dock, EndPartOfsetMode sizemode = EndPartOfsetMode.Web) : base()
        {
     
        }

        public EndPartOfsetMode TopOfsetMode { get; set; }

        public EndPartOfsetMode BottomOfsetMode { get; set; }


        public bool StartNode { get; set; }

        public bool IsBottomOfsetFix { get; set; } = true;
        public bool IsTopOfsetFix { get; set; } = true;

        public float B { get; set; }

        public float BBottom { get; }
        public float BTop { get; }

        public float BTopOfset { get; set; }
        public float BBottomOfset { get; set; }


        public float H0 { get; set; }

        public float H { get; set; }



        public Frame Frame { get; set; }
        public Frame MainFrame { get; set; }

        public ShearPlatePosition Dock { get; set; }



        public bool IsAlingFrame { get; set; }

        private void setup()
        {
        }

        private void controlcut()
        {
        }

        private Vector2d[] getberkitmelocations(Vector2d[] poslar, RayD ray)
        {
            return null;
        }

        private void createdatapoint()
        {
        }

        private Vector2d[] convertcoordinate(Vector3d v1, Vector3d v2, Vector3d v1calculate, Vector3d v2calculate, Vector2d[] pos)
        {
            return null;
        }

        protected override Vector3d BaseMidPlanePosition => Vector3d.Zero;

        public PlatesBase.CornersChamfer.ChamferBase C1 { get; set; }

        public PlatesBase.CornersChamfer.ChamferBase C2 { get; set; }


        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
            // Sizing is handed to the section auto-sizer by edge distance, with the flag set to
            // true.
            this.InteractiveAutoSizeSectionByE(info, true);
        }

        /// <summary>
        /// The copy starts from the internal parameterless constructor and takes every value from
        /// CopyFrom.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            PartShearPlateFullDepth newsec = new PartShearPlateFullDepth();
            newsec.CopyFrom(this);
            return newsec;
        }


    }
}
