using System;

namespace ZENTEZO.Graphics {
    /// <summary>A plane with its own 2D frame: an origin and two in-plane unit axes.</summary>
    [Serializable]
    public struct Plane {
        public Vector3d Origin;
        public Vector3d XAxis;
        public Vector3d YAxis;

        /// <summary>The plane through origin spanned by the x and y directions (y is made perpendicular to x).</summary>
        public Plane(double[] origin, double[] xAxis, double[] yAxis) {
            Origin = new Vector3d(origin);
            XAxis = new Vector3d(xAxis).Normalize();
            var y = new Vector3d(yAxis);
            YAxis = (y - XAxis * y.Dot(XAxis)).Normalize();
        }

        /// <summary>p in the plane's frame: x along XAxis, y along YAxis, z its height over the plane.</summary>
        public Vector3d ProjectPoint(Vector3d p) {
            var d = p - Origin;
            return new Vector3d(d.Dot(XAxis), d.Dot(YAxis), d.Dot(XAxis.Cross(YAxis)));
        }
    }
}
