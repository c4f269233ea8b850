/*
 * Static geometry helpers built around Edge lists and spans, with one shared point-equality
 * tolerance and a conversion of a Vector3d into the ArrayVerb form of the verb.core library.
 */
using System.Runtime.CompilerServices;
using verb.core;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

public static class Helper
{
    /// <summary>
    /// Public, static and writable, so a change here is seen at once by every reader of the field;
    /// 0.0001 is in the same units as the point coordinates.
    /// </summary>
    public static double pointequalitytolerance = 0.0001;

    /// <summary>
    /// Passes x, y and z in that order with the array [3], matching the three entries; for example,
    /// (1, 2, 3) becomes data [1, 2, 3].
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ArrayVerb<double> VectorToArrayVerb(Vector3d vector)
        => new ArrayVerb<double>([vector.x, vector.y, vector.z], [3]);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ContainsSegment(Edge edge, List<Edge> testset, double tolerance)
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<Wire> CreateWireFromSegments(Span<Edge> segments)
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Edge GetEdgeNext(Edge edge, List<Edge> items)
    {
        return default(Edge);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Edge Merge(Edge edge1, Edge edge2)
    {
        return default(Edge);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.NoInlining)]
    public static void MergeSegments(List<Edge> segmentsout, Span<Edge> edges)
    {
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.NoInlining)]
    static Vector3d GetRelevantPoint(Edge edge, int i)
    {
        return default;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.NoInlining)]
    static Vector3d GetRelevantPoint(Vector3d[] vertices, int i)
    {
        return default;
    }
}
