using System.Collections.Generic;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections
{
    public static class Utility
    {
        /// <summary>
        /// Side of a member's section a part is referenced to: the section's heights (H) and
        /// widths (W), and the two web faces' heights.
        /// </summary>
        public enum ReferanceSide
        {
            H1,
            H2,
            H3,
            W1,
            W2,
            web1_H1,
            web1_H2,
            web2_H1,
            web2_H2,
        }
    }

    /// <summary>
    /// Settings of one of a part's welds.
    /// </summary>
    public class PartWeldSetting
    {
        /// <summary>
        /// Leg size and throat of the weld (0: none).
        /// </summary>
        public double Size { get; set; }

        public double Throath { get; set; }

        /// <summary>
        /// True once the weld is laid (the part is welded to its member).
        /// </summary>
        public bool IsSet { get; private set; }

        /// <summary>
        /// Lays the weld with its default sizes (none set: sized when designed).
        /// </summary>
        public void SetDefault()
        {
            Size = 0;
            Throath = 0;
            IsSet = true;
        }
    }
}

namespace ZENTEZO.Structures.Connections.Base
{
    /// <summary>
    /// Location of a part relative to the member it is placed on.
    /// </summary>
    public struct Point3d
    {
        public double X;
        public double Y;
        public double Z;

        public Point3d(double x, double y, double z = 0)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static implicit operator Vector3d(Point3d p) => new Vector3d(p.X, p.Y, p.Z);

        /// <summary>
        /// The coordinates in single precision, as the pipe plate sizes take them.
        /// </summary>
        public float x => (float)X;
        public float y => (float)Y;
        public float z => (float)Z;
    }
}
