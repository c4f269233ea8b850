/*
 * Fills a surface entity with a sphere mesh of radius r moved to origin, then sets its color.
 */
using System;
using System.Linq;
using ZENTEZO.Graphics;
using System.Drawing;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

public class Sphere : SurfaceEntity
{
    public Sphere(float r, Vector3f origin, Color color, int mcount = 3)
    {
        Update(r, origin, mcount);
        ColorEntity = color;
    }

    public void Update(float r, Vector3f origin, int mcount = 3)
    {
        var rd = ZENTEZO.Graphics.SphereMesh.CreateSphere(out IndexTriangle, 40, r);
        var pt = rd.Select(x => x + origin).ToArray();
        // Normals come from the points before the shift, so origin does not tilt them; each one is
        // its unshifted point normalized.
        SetBufer(pt, rd.Select(x => x.Normalize()).ToArray());
        SetIndex(IndexTriangle, null);
    }
}
