namespace ZENTEZO.Graphics.Triangulaters {
    /// <summary>A triangulation in the plane (a surface's UV space): points and three indices a triangle.</summary>
    public class TriangleResult2d {
        public int CoveredDimension;
        public bool IsCounterClockWise;
        public bool IsPlanar;
        public Vector2d[] Points;
        public int[] Indices;
    }
}
