using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace CadDrawing.CadEntities;

/// <summary>
/// Axis-aligned box given by four edge values. The edges are public fields, so any caller can move
/// them without going through a constructor.
/// </summary>
public class CadEntitiesBound
{
    public double Left;
    public double Right;
    public double Top;
    public double Bottom;

    public double Width => 0;

    public double Height => 0;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IntersectLine(Vector2d p1, Vector2d p2)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Intersect(CadEntitiesBound otherbound)
    {
        return true;
    }



    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound(Entity ents)
    {
    }

    /// <summary>
    /// The params overloads accept any number of points, including none. A call without arguments
    /// passes an empty array, not null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound(params Vector3f[] points)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound(params Vector3d[] points)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CadEntitiesBound(params Vector2d[] points)
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static CadEntitiesBound Combine(params CadEntitiesBound[] bounds)
    {
        return null;
    }
}
