using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Values the callers of PartGussetTriangle set and read under these names.
    public partial class PartGussetTriangle
    {
        /// <summary>
        /// The cuts of the gusset's three corners, as the haunch editor sets them.
        /// </summary>
        public PlatesBase.CornersChamfer.ChamferBase C1 { get; set; }
        public PlatesBase.CornersChamfer.ChamferBase C2 { get; set; }
        public PlatesBase.CornersChamfer.ChamferBase C3 { get; set; }

        public Vector3d BaseLine { get; set; }

        public System.Drawing.Color Color { get; set; }


        public bool IsVisibleByConnector { get; set; }

        public Vector2d Offset { get; set; }

        public bool Reverse { get; set; }

        public bool UsePointDForBase { get; set; }

        public double WorkingLint { get; set; }

        public double Working_Length { get; set; }

        public double ZDim { get; set; }
    }
}
