/*
 * A single triangle. The base gets the three points, indices 0, 1, 2 and the closed outline 0-1,
 * 1-2, 2-0, and derives the normal; the color is then stored through both SetColor and
 * ColorEntity.
 */
using System;
using ZENTEZO.Graphics;
using System.Drawing;
using System.Diagnostics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Utility;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

[Serializable]
public class TriangularFace : SurfaceEntity
{
    public TriangularFace(Vector3f p1, Vector3f p2, Vector3f p3, Color color) : base(new[] { p1, p2, p3 },
        Selector.CreateArray(3, x => x),
        new[] { 0, 1, 1, 2, 2, 0 })
    {
        Debug.Assert(IndexTriangle.Length == 3);
        SetNormalAutomatic();
        SetColor(color);
        ColorEntity = color;
    }
}
