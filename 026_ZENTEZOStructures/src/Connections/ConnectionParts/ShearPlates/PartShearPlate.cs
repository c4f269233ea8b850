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
            SetNamed(null, frame, Utility.ReferanceSide.web1_H1);
            Frame = frame;
            StartNode = IsStartNode;
            Dock = dock;
            BoundObject = boundobject;
            TopOfsetMode = sizemode;
            BottomOfsetMode = sizemode;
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

        /// <summary>
        /// Lays the plate on the frame's web, B along the frame from the face of the element it is
        /// bound to (a member's half section along the frame off its axis) and LengthOfset beyond
        /// it, H0 high about the frame's axis.
        /// </summary>
        protected override void CreateInner()
        {
            if (Frame == null)
                return;
            var end = StartNode ? Frame.DrawStart : Frame.DrawEnd;
            var along = StartNode ? Frame.DirectionX : -Frame.DirectionX;
            double face = 0;
            if (BoundObject is Frame main)
            {
                var toaxis = main.DrawStart - end;
                face = (toaxis - main.DirectionX * toaxis.Dot(main.DirectionX)).Dot(along)
                    + System.Math.Abs(main.DirectionZ.Dot(along)) * main.Height / 2 + System.Math.Abs(main.DirectionY.Dot(along)) * main.Width / 2;
            }
            LayOnMemberFace(B, H0, face + LengthOfset, 0);
        }

        /// <summary>
        /// Distance of the plate from the face of the element it is bound to, along the frame
        /// (the plate that element's end is closed with, ...).
        /// </summary>
        public float LengthOfset { get; set; }

        protected override void UpdateInner()
        {
            CreateInner();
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
