using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    // Values the callers of DoubleBeamColumnHaunchBase set and read under these names.
    public partial class DoubleBeamColumnHaunchBase
    {
        public string Name { get; set; }

        /// <summary>
        /// The parts the sample sizes, as the joint made them.
        /// </summary>
        private (PartPlateFrameEndRectangle EndPlate1, TwoGussetBottomPlatePlate BottomPlate, PartGussetTriangle GussetTriangle1) Part => SampleParts();

        protected abstract (PartPlateFrameEndRectangle EndPlate1, TwoGussetBottomPlatePlate BottomPlate, PartGussetTriangle GussetTriangle1) SampleParts();

        /// <summary>
        /// The joint's path from Beam1's end off the column to Beam2's; its radius the thickness
        /// its end plate blocks take (20, the end plates' default, unless set).
        /// </summary>
        protected ConnectionPath Path => new ConnectionPath(FarEnd(Beam1), FarEnd(Beam2), pathradius);

        readonly BlockParameter pathradius = new BlockParameter(20);

        Vector3d FarEnd(Frame beam) => Column.DistanceToAxis(beam.DrawStart) >= Column.DistanceToAxis(beam.DrawEnd) ? beam.DrawStart : beam.DrawEnd;

        /// <summary>
        /// Takes the joint out of its structure, its parts, connectors and cuts cleared.
        /// </summary>
        protected void Remove()
        {
            Delete();
            ClearAllConnectionElement();
        }
    }
}

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    static class HaunchPointExtensions
    {
        /// <summary>
        /// A copy of the point's coordinates.
        /// </summary>
        public static Vector3d NumericClone(this Vector3d point) => new Vector3d(point.X, point.Y, point.Z);
    }
}
