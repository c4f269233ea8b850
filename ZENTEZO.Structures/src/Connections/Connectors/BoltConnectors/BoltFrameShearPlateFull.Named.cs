using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Named bolts through the full-depth shear plates of the beam-to-beam connections.
    public partial class BoltFrameShearPlateFull
    {
        /// <summary>
        /// Bolts made under the name on the member through the plates, the given distance in
        /// from the plates' end.
        /// </summary>
        public BoltFrameShearPlateFull(string name, Frame frame, float distance, PartShearPlateFullDepth shearplate1, PartShearPlateFullDepth shearplate2)
            : this(frame, shearplate1, shearplate2)
        {
            Name = name;
            Distance = distance;
        }

        public string Name { get; set; }

        public float Distance { get; set; }

        /// <summary>
        /// Turn of the bolt group (radians), the vertical gage between its rows, and the largest
        /// height its rows may take.
        /// </summary>
        public float RotationAngle { get; set; }

        public float VerticalGage { get; set; }

        public double VerticalGageLimit { get; set; }

        /// <summary>
        /// Rows and spacings from the gage: as many rows, VerticalGage apart, as VerticalGageLimit
        /// holds, and one column Distance in from the plates' end.
        /// </summary>
        public void CalculateXY()
        {
            N2 = VerticalGage > 0 ? (int)(VerticalGageLimit / VerticalGage) + 1 : 1;
            Distances2 = new[] { VerticalGage };
            N1 = 1;
            eDir1Start = Distance;
        }
    }
}
