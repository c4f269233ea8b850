using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL;

public class IcosaHedron
{
    int vertexCount = 0;
    [MethodImpl(MethodImplOptions.NoInlining)]
    int AddVertex(Vector3d point)
    {
        return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IcosaHedron.IcosaHedronResult[] Create(IcosaHedron.IcosaHedronResult[] existingResults, int subdivisions, double radius, Vector3d center)
    {
        return default(IcosaHedron.IcosaHedronResult[]);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IcosaHedron.IcosaHedronResult[] Create(int count, double radius, Vector3d center)
    {
        return default(IcosaHedron.IcosaHedronResult[]);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    IcosaHedron.IcosaHedronResult[] Subdivide(int subdivisions, double radius, Vector3d center, List<IcosaHedron.IcosaHedronResult> results)
    {
        return default(IcosaHedron.IcosaHedronResult[]);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    Vector3d[] InterpolatePoints(Vector3d start, Vector3d end, int count)
    {
        // Only negative counts throw, and they throw a plain Exception rather than an argument
        // exception; a count of zero passes the check.
        if (count < 0)
            throw new Exception();

        return default(Vector3d[]);
    }

    public struct IcosaHedronResult
    {
        public int v1;
        public int v2;
        public int v3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IcosaHedronResult(int first, int second, int third)
        {

        }
    }
}
