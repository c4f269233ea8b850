/*
 * Fills a surface entity with a ring mesh from RingMesh.CreateRing, built from r and innerr, with
 * every point shifted by origin. It stores no normals, and the constructor sets the color last.
 */
using System.Linq;
using ZENTEZO.Graphics;
using System.Drawing;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

public class Torus : SurfaceEntity
{
    public Torus(float r, float innerr, Vector3f origin, Vector3f normal, Color color)
    {
        Update(r, innerr, origin, normal);
        ColorEntity = color;
    }

    public void Update(float r, float innerr, Vector3f origin, Vector3f normal)
    {
        var rd = RingMesh.CreateRing(out IndexTriangle, 1000, r, innerr);

        var rdd = rd.Select(x => x + origin).ToArray();

        SetBufer(rdd, null);
        SetIndex(IndexTriangle, null);
    }
}
