/*
 * Turns an axis-aligned bounding box into a six-faced cuboid Solid.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL;

public static class BoundingBoxSolid
{
    /// <summary>The box as a cuboid solid, its faces pointing outwards.</summary>
    public static Solid GetSolid(this BoundingBoxD box)
    {
        // Corner index bits pick min or max per axis (bit 0 for x, bit 1 for y, bit 2 for z), so 5
        // is (Max.x, Min.y, Max.z).
        Vector3d P(int i) => new Vector3d((i & 1) == 0 ? box.Min.x : box.Max.x, (i & 2) == 0 ? box.Min.y : box.Max.y, (i & 4) == 0 ? box.Min.z : box.Max.z);
        SolidFace Face(Vector3d outward, params int[] corners) => SolidFace.CreatePolygonFace(corners.Select(P).ToArray(), outward);
        // Each face walks its four corners around the rim; the bottom face 0,1,3,2 runs through
        // (Min.x,Min.y), (Max.x,Min.y), (Max.x,Max.y), (Min.x,Max.y).
        return new Solid(new[]
        {
            Face(new Vector3d(0, 0, -1), 0, 1, 3, 2), Face(new Vector3d(0, 0, 1), 4, 5, 7, 6),
            Face(new Vector3d(0, -1, 0), 0, 1, 5, 4), Face(new Vector3d(0, 1, 0), 2, 3, 7, 6),
            Face(new Vector3d(-1, 0, 0), 0, 2, 6, 4), Face(new Vector3d(1, 0, 0), 1, 3, 7, 5),
        });
    }
}
