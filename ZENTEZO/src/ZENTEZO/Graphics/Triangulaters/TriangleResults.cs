namespace ZENTEZO.Graphics.Triangulaters {
    /// <summary>A triangulated mesh: the vertices and, three per triangle, their indices.</summary>
    public class TriangleResults {
        public Vector3f[] Vertex;
        public int[] Index;
    }
}
