using System.Drawing;
using ZENTEZO.Graphics;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

public class QuadFace : SurfaceEntity
{
    /// <summary>
    /// Builds a four-cornered face from corners given in outline order.
    /// </summary>
    public QuadFace(Vector3f p1, Vector3f p2, Vector3f p3, Vector3f p4, Color color)
    {
    }

    /// <summary>
    /// Builds a quad around a centre point from a width and a height.
    /// </summary>
    public QuadFace(Vector3f screencenter, float width, float height, Color color)
    {
    }

    private void SetCorners(Vector3f p1, Vector3f p2, Vector3f p3, Vector3f p4, Color color)
    {
    }
}
