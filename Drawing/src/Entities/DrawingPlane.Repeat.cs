/*
 * Declares a DrawingPlane value type whose two-vector constructor and internal Update method do
 * nothing.
 */
using ZENTEZO.Graphics;

namespace Drawing.Entities;

public struct DrawingPlane
{
    public DrawingPlane(Vector3f v1, Vector3f v2) { }

    internal void Update() { }
}
