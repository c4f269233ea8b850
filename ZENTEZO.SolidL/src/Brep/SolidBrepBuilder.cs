using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

/// <summary>Builds B-rep solids of simple shapes.</summary>
public static class SolidBrepBuilder
{
    /// <summary>
    /// A box standing on the plane: size by size across it (centred on the plane origin, along
    /// Vector1 and Normal × Vector1) and distance high along the normal. Faces point outwards.
    /// </summary>
    public static SolidBrep Cuboid(PlaneD plane, double distance, double size)
    {
        var x = plane.Vector1 * (size / 2);
        var y = plane.Normal.Cross(plane.Vector1) * (size / 2);
        var h = plane.Normal * distance;
        var o = plane.Origin;
        var c = new[] { o - x - y, o + x - y, o + x + y, o - x + y };
        var v = new VertexBrep[8];
        for (int i = 0; i < 4; i++)
        {
            v[i] = new VertexBrep(c[i]);
            v[i + 4] = new VertexBrep(c[i] + h);
        }
        var edges = new Dictionary<(VertexBrep, VertexBrep), EdgeBrep>();
        CoedgeBrep Coedge(VertexBrep a, VertexBrep b)
        {
            if (edges.TryGetValue((b, a), out var e))
                return new CoedgeBrep(e, CoEdgeDirection.Reverse);
            e = new EdgeBrep(a, b);
            edges[(a, b)] = e;
            return new CoedgeBrep(e, CoEdgeDirection.Same);
        }
        SolidFaceBrep Face(params int[] ids)
        {
            var coedges = new CoedgeBrep[ids.Length];
            for (int i = 0; i < ids.Length; i++)
                coedges[i] = Coedge(v[ids[i]], v[ids[(i + 1) % ids.Length]]);
            var wire = new WireBrep(coedges);
            return new SolidFaceBrep { surface = wire.calculatePlane(), type = SubElementType.Plane, outerwire = [wire] };
        }
        return new SolidBrep(
            Face(0, 3, 2, 1), Face(4, 5, 6, 7),
            Face(0, 1, 5, 4), Face(1, 2, 6, 5), Face(2, 3, 7, 6), Face(3, 0, 4, 7));
    }
}
