/*
 * A quad given by a centre and corners. The four-corner constructor uses the corners' average as
 * centre, for example (0,0,0), (2,0,0), (2,2,0), (0,2,0) give (1,1,0), and passes v1, v2, v4 and
 * t.
 */
using System.Drawing;
using ZENTEZO.Graphics;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

public class QuadSolid : SurfaceEntity
{
    public QuadSolid(Vector3f v1, Vector3f v2, Vector3f v3, Vector3f v4, float t, Color renk) : this(
        (v1 + v2 + v3 + v4) / 4, v1, v2, v4, 0, 0, t, renk)
    {
    }

    public QuadSolid(Vector3f center, Vector3f v1, Vector3f v2, Vector3f v3, float b1, float b2, float b3, Color renk)
    {
    }

    public void Update(Vector3f v1, Vector3f v2, Vector3f v3, Vector3f v4, float t)
    {
    }
}
