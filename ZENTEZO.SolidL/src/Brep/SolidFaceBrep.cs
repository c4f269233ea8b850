using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.STEPRepresantation;
using ZENTEZO.SolidL.Surfaces;

namespace ZENTEZO.SolidL;

/// <summary>A B-rep face: its surface, bounded by outer wires with inner wires (holes).</summary>
public class SolidFaceBrep
{
    public SurfaceBase surface;
    public SubElementType type;
    public List<WireBrep> outerwire = [];
    public List<WireBrep> innerwire = [];
    /// <summary>Edges a face made between two edges was built from.</summary>
    public EdgeBrep baseedge, lastedge;

    /// <summary>The triangles of a face made from a triangle mesh.</summary>
    public TriangleMesh Mesh;

    public SurfaceBase Surface => surface;

    SolidFace face;

    /// <summary>
    /// The polygon face of this face: its first outer loop, less its inner loops (made on first
    /// read).
    /// </summary>
    public SolidFace Face => face ??= new Solid(new SolidBrep(this)).Faces.FirstOrDefault();

    public SolidFaceBrep()
    {
    }

    /// <summary>A plane face bounded by the mesh's outer curve, with its holes as inner wires.</summary>
    public SolidFaceBrep(TriangleMesh mesh)
    {
        Mesh = mesh;
        outerwire.Add(new WireBrep(mesh.Outer));
        innerwire.AddRange(mesh.Holes.Select(h => new WireBrep(h)));
        surface = PlaneThrough(mesh.Outer.Points);
    }

    /// <summary>A plane face bounded by one loop of curves.</summary>
    public SolidFaceBrep(params Curves3dBase[] curves)
    {
        outerwire.Add(new WireBrep(curves));
        surface = PlaneThrough(curves.SelectMany(c => c.GetMeshPoints(0, 1, 9)).ToArray());
    }

    /// <summary>The plane of a loop of points, its normal following the loop's winding.</summary>
    static PlanarSurface PlaneThrough(Vector3d[] points)
        => new PlanarSurface(points[0], new Wire(points).GetAreaNormal().Normalize());

    /// <summary>The outer loops, then the inner ones.</summary>
    public SolidLoop[] Loops => outerwire.Select(w => new SolidLoop(w, LoopType.OuterLoop))
        .Concat(innerwire.Select(w => new SolidLoop(w, LoopType.InnerLoop))).ToArray();

    /// <summary>
    /// The surface the face lies on, and its loops of coedges: the outer ones first, then the holes.
    /// </summary>
    public SurfaceBase UnderlyingSurface => surface;

    public WireBrep[] CoedgeLoops => outerwire.Concat(innerwire).ToArray();
}
