using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    /// <summary>
    /// Holds the data for a single floor beam.
    /// </summary>
    public class BeamData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TersCevir()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamData()
        {
        }

        /// <summary>
        /// The beam's kind, its two ends and its local axes.
        /// </summary>
        public BeamDataType Type { get; set; }

        public PointData P1 { get; set; }

        public PointData P2 { get; set; }

        public Vector3d LocalY { get; private set; }

        public Vector3d LocalZ { get; private set; }

        public void SetLocalY(Vector3d y) => LocalY = y;

        public void SetLocalZ(Vector3d z) => LocalZ = z;
    }

    public enum BeamDataType
    {
        Boundry,
    }

    /// <summary>
    /// A beam end: its point, its level below (negative) or above the point, an offset, and the
    /// closed outlines of the holes the beam's floor has.
    /// </summary>
    public class PointData
    {
        public Vector3d Point;
        public double Kot;
        public Vector3d Ofset;
        public Vector2d[][] ClosedLoopHoles;

        public PointData(Vector3d point, double kot, Vector3d ofset)
        {
            (Point, Kot, Ofset) = (point, kot, ofset);
        }
    }
}
