using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.SolidL;

public class Edge
{
    public double Length;
    internal bool inverted;
    internal bool processed;


    [MethodImpl(MethodImplOptions.NoInlining)]
    public Edge()
    {
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public Edge(Vector3d p0, Vector3d p1)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Invert()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Edge CreateCopy()
    {
        return default(Edge);
    }
}
