/*
 * Models a bottom plate that lies between two triangular bottom gussets. UpdateInner places the
 * plate at the midpoint of the gussets' positions. It sizes the plate by how far apart their
 * mid-planes are in X and Y, and takes the thickness from Plate1. Gussets rebinds both plates: the
 * reset clears them, then each joined part fills Plate1 first and Plate2 after.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    /// <summary>   
    /// Diğer plakalar sayesinde oluşturulan parçaların kendisini referans almasını engeller
    /// </summary>
    public partial class TwoGussetBottomPlatePlate : BaseParts.PartPlate
    {
        /// <summary>
        /// The haunch plates the plate lies between: Plate1, then Plate2.
        /// </summary>
        public JoinedParts Gussets => new JoinedParts(() => Plate1 = Plate2 = null, x =>
        {
            // Parts are added in order. For example, joining A then B gives Plate1 = A and Plate2
            // = B, and a third part C would replace B.
            if (Plate1 == null)
                Plate1 = (PartGussetTriangleBottom)x;
            else
                Plate2 = (PartGussetTriangleBottom)x;
        });

        /// <summary>
        /// Both fields start with a new gusset, so Plate1 and Plate2 are not null until something
        /// sets them.
        /// </summary>
        PartGussetTriangleBottom plate1 = new();
        PartGussetTriangleBottom plate2 = new();

        float b;
        float h;

        internal TwoGussetBottomPlatePlate() : base() { }

        public TwoGussetBottomPlatePlate(PartGussetTriangleBottom plate1, PartGussetTriangleBottom plate2) : base()
        {
            Plate1 = plate1;
            Plate2 = plate2;
        }

        public PartGussetTriangleBottom Plate1
        {
            get
            {
                return plate1;
            }

            set
            {
                plate1 = value;
            }
        }
        public PartGussetTriangleBottom Plate2
        {
            get
            {
                return plate2;
            }

            set
            {
                plate2 = value;
            }
        }

        internal override ConnectionElement[] GetDependedElements()
        {
            // The plate depends on both gussets, in order.
            return new ConnectionElement[2] { Plate1, Plate2 };
        }

        protected override void CreateInner()
        {
            // A new plate starts at 10 by 10, until UpdateInner resizes it from the gussets.
            B = 10; H = 10;
        }
        protected override void UpdateInner()
        {
            // The position is set before the size. Neither size reads the position.
            SetAxisPositionBetweenPlates();
            var elems = new[] { Plate1, Plate2 };
            // H is the spread of the mid-plane Y values, whatever order the gussets are in. For
            // example, Y values of 100 and 300 give 200.
            var maxh = (elems.Max(x => x.MidPlanePosition.Y) - elems.Min(y => y.MidPlanePosition.Y));
            // B is the spread of the mid-plane X values, worked out the same way. Gussets at the
            // same X give a width of 0.
            var maxx = (elems.Max(x => x.MidPlanePosition.X) - elems.Min(y => y.MidPlanePosition.X));
            B = (float)maxx;
            H = (float)maxh;
            // Only Plate1 sets the thickness, and Plate2's thickness is not checked.
            Thickness = Plate1.Thickness;
        }


        /// <summary>
        /// Plakanın En
        /// </summary>
        public float B
        {
            get
            {
                return b;
            }

            set
            {
                b = value;
            }
        }
        /// <summary>
        /// Plakanın Boy
        /// </summary>
        public float H
        {
            get
            {
                return h;
            }

            set
            {
                h = value;
            }
        }

        private void SetAxisPositionBetweenPlates()
        {
            // The plate sits at the midpoint of the gussets. For example, gussets at (0,0,0) and
            // (200,0,0) put it at (100,0,0).
            this.Position = (Plate1.Position + Plate2.Position) * 0.5;
        }

        /// <summary>
        /// The plate's base mid-plane is its own position, which is that midpoint.
        /// </summary>
        protected override Vector3d BaseMidPlanePosition => Position;

        /// <summary>
        /// Auto sizing leaves the plate unchanged, because its size comes only from the gussets in
        /// UpdateInner.
        /// </summary>
        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
        }

        public override ConnectionElement CreateCopy()
        {
            // This returns a shallow copy that refers to the same two gussets as this plate.
            return (ConnectionElement)MemberwiseClone();
        }
    }
}
