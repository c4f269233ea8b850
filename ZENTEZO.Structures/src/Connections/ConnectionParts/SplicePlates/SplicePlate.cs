using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates
{
    /// <summary>
    /// Plate that joins two beams. Most members here return fixed defaults, so only the stored
    /// properties carry data.
    /// </summary>
    public partial class SplicePlate : PartPlate, IRectanglePlate
    {
        internal SplicePlate()
        {
        }

        /// <summary>
        /// The arguments are not stored; frame1, frame2 and Dock stay unset after this constructor.
        /// </summary>
        public SplicePlate(Frame frame1, Frame frame2, EkPlatePosition position)
        {

        }

        /// <summary>
        /// Birleşme yapan iki profilde
        /// </summary>
        public Frame frame1 { get; internal set; }
        public Frame frame2 { get; internal set; }

        public EkPlatePosition Dock { get; set; }

        internal Vector3d position { get; set; }



        /// <summary>
        /// Gets or sets a top mode of plate
        /// </summary>
        /// <value>
        /// The p 1 mode.
        /// </value>
        public EndPartOfsetMode TopOfsetMode { get; set; }

        /// <summary>
        /// Gets or sets a bottom mode of plate
        /// </summary>
        /// <value>
        /// The p 2 mode.
        /// </value>
        public EndPartOfsetMode BottomOfsetMode { get; set; }

        /// <summary>
        /// A
        /// </summary>
        public float B { get; set; }

        /// <summary>
        /// H
        /// </summary>
        public float BBottom
        {
            get
            {
                // The plate has one width, so the bottom width always equals B.
                return B;
            }
        }

        /// <summary>
        /// H
        /// </summary>
        public float BTop
        {
            get
            {
                // Same single width as BBottom; changing B changes both.
                return B;
            }
        }



        public float BTopOfset { get; set; }
        public float BBottomOfset { get; set; }



        /// <summary>
        /// Both offset flags start true on every new plate.
        /// </summary>
        public bool IsTopOfsetFix { get; set; } = true;
        public bool IsBottomOfsetFix { get; set; } = true;

        /// <summary>
        /// B1
        /// </summary>
        public float HRight { get; set; }

        /// <summary>
        /// B2
        /// </summary>
        public float HLeft { get; set; }

        public float HLeftAndRight { get; set; }

        public float H
        {
            get
            {
                // H always reads 0 here; the heights are kept in HRight, HLeft and HLeftAndRight
                // instead.
                return 0;
            }
        }


        private void kur() { }



        /// <summary>
        /// It is the center of the first bolt that will determine the bolt lines.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                // The bolt lines are laid out from this point, so moving it shifts every bolt.
                return headerpartmidplanepoint;
            }
        }



        #region IRectanglePlate
        /// <summary>
        /// The plate as laid: Width across the member (half each side of its middle), Height
        /// along it (half each side of its middle).
        /// </summary>
        float IRectanglePlate.Bleft
        {
            get
            {
                return (float)Width / 2;
            }
        }



        float IRectanglePlate.BRight
        {
            get
            {
                return (float)Width / 2;
            }
        }

        float IRectanglePlate.HTop
        {
            get
            {
                return (float)Height / 2;
            }
        }

        float IRectanglePlate.HBottom
        {
            get
            {
                return (float)Height / 2;
            }
        }

        float IRectanglePlate.H
        {
            get
            {
                return (float)Height;
            }
        }

        float IRectanglePlate.B
        {
            get
            {
                return (float)Width;
            }
        }
        #endregion

        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {

        }

        public override ConnectionElement CreateCopy()
        {
            return DublicatePlate(DublicateDirection);
        }
    }

}
