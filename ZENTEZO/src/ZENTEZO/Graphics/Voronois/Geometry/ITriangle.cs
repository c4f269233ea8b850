namespace ZENTEZO.Graphics.Voronois.Geometry {
    /// <summary>A triangle of a plane mesh, by the three corner points.</summary>
    public interface ITriangle {
        Vector2d GetVertex(int index);
    }
}
