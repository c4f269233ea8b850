/*
 * Outlines an axis-aligned box as line segments. Each constructor takes the box's minimum and
 * maximum corners and lists sixteen points in pairs, then sets an identity index buffer so that
 * points 2k and 2k+1 form segment k. The float box is used as it is; the double box's corners are
 * cast to Vector3f first.
 */
using ZENTEZO.Graphics;
using System.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Utility;

namespace ZENTEZO.Graphics.Drawing.Entities.LinedEntities;

public class BoundingBoxLinedEntity : LinedEntity
{
    public BoundingBoxLinedEntity(BoundingBox box)
    {
        var x = box.Min;
        var y = box.Max;
        var z = box.Max;

        // The first four pairs trace a rectangle in the plane of minimum x: min y to max y at min
        // z, then on to max z, back to min y, and down to min z. The last four pairs trace the
        // same loop at maximum x.
        Vertexs = new[]
        {
            new Vector3f(x.x, x.y, x.z), new Vector3f(x.x, y.y, x.z),
            new Vector3f(x.x, y.y, x.z), new Vector3f(x.x, y.y, z.z),
            new Vector3f(x.x, y.y, z.z), new Vector3f(x.x, x.y, z.z),
            new Vector3f(x.x, x.y, z.z), new Vector3f(x.x, x.y, x.z),


            new Vector3f(z.x, x.y, x.z), new Vector3f(z.x, y.y, x.z),
            new Vector3f(z.x, y.y, x.z), new Vector3f(z.x, y.y, z.z),
            new Vector3f(z.x, y.y, z.z), new Vector3f(z.x, x.y, z.z),
            new Vector3f(z.x, x.y, z.z), new Vector3f(z.x, x.y, x.z)
        };

        indexbufer = Selector.CreateArray(Vertexs.Length, x => x);
    }

    public BoundingBoxLinedEntity(BoundingBoxD box)
    {
        var x = (Vector3f)box.Min;
        var y = (Vector3f)box.Max;

        Vertexs = new[]
        {
            new Vector3f(x.x, x.y, x.z), new Vector3f(x.x, y.y, x.z),
            new Vector3f(x.x, y.y, x.z), new Vector3f(x.x, y.y, y.z),
            new Vector3f(x.x, y.y, y.z), new Vector3f(x.x, x.y, y.z),
            new Vector3f(x.x, x.y, y.z), new Vector3f(x.x, x.y, x.z),


            new Vector3f(y.x, x.y, x.z), new Vector3f(y.x, y.y, x.z),
            new Vector3f(y.x, y.y, x.z), new Vector3f(y.x, y.y, y.z),
            new Vector3f(y.x, y.y, y.z), new Vector3f(y.x, x.y, y.z),
            new Vector3f(y.x, x.y, y.z), new Vector3f(y.x, x.y, x.z)
        };

        indexbufer = Selector.CreateArray(Vertexs.Length, x => x);
    }
}
