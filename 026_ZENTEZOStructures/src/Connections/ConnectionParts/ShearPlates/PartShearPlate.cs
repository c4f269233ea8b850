using System;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Graphics;


namespace ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates
{
    /// <summary>
    /// Shear plate on a frame end that is bound to another structure element; when that element is
    /// a Frame it is positioned from the frame's horizontal alignment curve.
    /// </summary>
    public partial class PartShearPlate : PartPlate
    {

        internal PartShearPlate() : base() { }


        /// <summary>
        /// Create New PartShearPlate Object. 
        /// </summary>
        /// <param name="frame">connected frame</param>
        /// <param name="IsStartNode">Structure Start-End Position</param>
        /// <param name="dock">Shear Plate Position</param>
        /// <param name="boundobject">connect object</param>
        /// <param name="sizemode">Web or Flange</param>
        public PartShearPlate(Frame frame, bool IsStartNode,
            ShearPlatePosition dock,StructureElement boundobject, EndPartOfsetMode sizemode = EndPartOfsetMode.Web) : base()
        {

        }


        public PlatesBase.CornersChamfer.ChamferBase C1 { get; set; }





        public EndPartOfsetMode TopOfsetMode { get; set; }

        public EndPartOfsetMode BottomOfsetMode { get; set; }

        public StructureElement BoundObject { get; set; }

        public bool IsAlingFrame { get; set; }



        public bool StartNode { get; set; }

        public bool IsBottomOfsetFix { get; set; } = true;
        public bool IsTopOfsetFix { get; set; } = true;

        /// <summary>
        /// In this part only the top and bottom modes decide which centre branch is taken.
        /// </summary>
        public float B { get; set; } //Plate width 

        public float BBottom { get; }
        public float BTop { get; }

        public float BTopOfset { get; set; } //Web Vertical Plate width
        public float BBottomOfset { get; set; } //Web Vertical Plate width


        public float H0 { get; set; } // Plate height

        public float H { get; set; } // cut height



        public ShearPlateShape Shape { get; set; }

        protected override void CreateInner()
        {
        }

        protected override void UpdateInner()
        {
        }

        public Frame Frame { get; set; }


        public ShearPlatePosition Dock { get; set; }

        private void setup()
        {
        }

        

        
        private Vector2d[] convertcoordinate(Vector3d v1, Vector3d v2, Vector3d v1calculate, Vector3d v2calculate, Vector2d[] pos)
        {
            return null;
        }

        protected override Vector3d BaseMidPlanePosition => Vector3d.Zero;


        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
           // Same sizing route as the full-depth plate: edge-distance auto-size, with the flag set
           // to true.
           this.InteractiveAutoSizeSectionByE(info, true);
        }

        public override ConnectionElement CreateCopy()
        {
            PartShearPlate newsec = new PartShearPlate();
            newsec.CopyFrom(this);
            return newsec;
        }


    }
}
