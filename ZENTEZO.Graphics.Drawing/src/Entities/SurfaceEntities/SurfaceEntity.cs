/*
 * Stores a triangle surface as positions (Vertexs), optional per-vertex normals and optional index
 * arrays: IndexTriangle is read in threes and IndexEdge in pairs. When IndexTriangle is null, the
 * positions themselves are read three at a time as plain triangles, and GetNormalBufer,
 * GetVertexBufer and the pick test each handle both layouts. Surfaces are built from arrays, from
 * a solid or one of its faces, or from a brep face. AddSurfeceEntity merges several surfaces into
 * one set of buffers, and SetBufer and SetIndex are the setters the shape subclasses call after
 * building a mesh.
 */
using System;
using System.Linq;
using ZENTEZO.Graphics;
using System.Drawing;
using System.Diagnostics;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics.Drawing.Gl4;
using ZENTEZO.Graphics.Drawing.Utility;
using Drawing;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

public class SurfaceEntity : Entity
{
    /// <summary>
    /// Backing field shared by ColorEntity, GetColor and SetColor.
    /// </summary>
    internal Color colorentity;
    public Color[] MultiColor;
    public float[] InterpolationValues;
    public float[] TagInterpolationValues;
    private Color automaticcoloredge = Color.Black;

    public Color ColorEntity
    {
        get { return colorentity; }
        set { colorentity = value; }
    }

    public Color ColorEdge;
    public int[] IndexTriangle;
    public int[] IndexEdge;

    public static SurfaceEntity CreateExtrudeFace(Vector3f[] points1, Vector3f[] points2,
        bool isclosedpolygon = false)
    {
        return null;
    }

    public override Vector3f[] GetNormalBufer()
    {
        if (Vertexs == null) return null;
        if (IndexTriangle == null)
        {
            var normals = new Vector3f[Vertexs.Length];
            // Without indices, every three consecutive positions form a triangle and all three
            // corners get that triangle's normal. The position count must be a multiple of three.
            for (int i = 0; i < Vertexs.Length; i += 3)
            {
                normals[i] = Vector3f.CalculatetriangleNormal(Vertexs[i + 0], Vertexs[i + 1], Vertexs[i + 2]);
                normals[i + 1] = Vector3f.CalculatetriangleNormal(Vertexs[i + 0], Vertexs[i + 1], Vertexs[i + 2]);
                normals[i + 2] = Vector3f.CalculatetriangleNormal(Vertexs[i + 0], Vertexs[i + 1], Vertexs[i + 2]);
            }

            return normals;
        }

        // With indices, normals are per position. A position shared by several triangles keeps the
        // normal of the last triangle that uses it, and a position no triangle uses keeps the
        // default vector.
        var normals1 = new Vector3f[Vertexs.Length];
        for (int i = 0; i < IndexTriangle.Length; i += 3)
        {
            var p1 = Vertexs[IndexTriangle[i + 0]];
            var p2 = Vertexs[IndexTriangle[i + 1]];
            var p3 = Vertexs[IndexTriangle[i + 2]];
            // Corners are passed in order, p1, p2, p3, as in the branch without indices. Swapping
            // them flips every normal and so changes which side is lit.
            var normal = Vector3f.CalculatetriangleNormal(p1, p2, p3);
            normals1[IndexTriangle[i + 0]] = normal;
            normals1[IndexTriangle[i + 1]] = normal;
            normals1[IndexTriangle[i + 2]] = normal;
        }


        return normals1;
    }

    public SurfaceEntity CreateExtrude(float thicknes, int[] extrudedgeindex = null)
    {
        return null;
    }

    public override EntityType EntitType
    {
        get { return default; }
    }

    public override void InvertTriangleCircle()
    {
    }

    public override void SetEdgeBufer(int[] edgeindex)
    {
    }

    /// <summary>
    /// The triangles, three indices each into Points; null when the points are plain triangles.
    /// </summary>
    public override int[] GetTriangleIndex()
    {
        return IndexTriangle;
    }

    public SurfaceEntity() : base()
    {
    }


    public SurfaceEntity(Vector3f[] Vertexs, Vector3f[] VertexNormal, int[] TrianGLeIndex, int[] EdgeIndex)
    {
        IndexTriangle = TrianGLeIndex;
        IndexEdge = EdgeIndex;
        if (EdgeIndex != null)
            Debug.Assert(EdgeIndex.Length % 2 == 0);
        if (IndexTriangle != null)
            Debug.Assert(IndexTriangle.Length % 3 == 0);
        if (VertexNormal != null)
            SetBufer(Vertexs, VertexNormal);
        else
        {
            // Positions are stored first, with no normals, because GetNormalBufer reads Vertexs
            // and IndexTriangle from the fields. The second call then stores the normals computed
            // from them.
            SetBufer(Vertexs, null);
            SetBufer(Vertexs, GetNormalBufer());
        }
    }

    public override Vector3f[] GetVertexBufer()
    {
        if (Vertexs != null)
        {
            if (IndexTriangle != null)
            {
                // Expands the triangles into a flat list of three positions per triangle, so
                // shared positions repeat. For example, indices {0,1,2,0,2,3} over four points
                // give six.
                var buffer = new Vector3f[IndexTriangle.Length];
                for (int i = 0; i < IndexTriangle.Length; i++)
                {
                    buffer[i] = Vertexs[IndexTriangle[i]];
                }

                return buffer;
            }
            else
            {
                // Without indices it still returns a new array, so callers can change the result
                // without touching Vertexs.
                var buffer = new Vector3f[Vertexs.Length];

                for (int i = 0; i < Vertexs.Length; i++)
                {
                    buffer[i] = Vertexs[i];
                }

                return buffer;
            }
        }

        return default;
    }

    public override int[] GetEdgeIndex()
    {
        return null;
    }


    public SurfaceEntity(Vector3f[] Vertexs, int[] TrianGLeIndex, int[] EdgeIndex)
        : this(Vertexs, null, TrianGLeIndex, EdgeIndex)
    {
    }

    public SurfaceEntity(Solid solid, object faceedgetag = null)
    {
        BuildSurface(solid, faceedgetag);
    }

    public SurfaceEntity(SolidFace solid)
    {
        BuildSurface(solid);
    }

    public static SurfaceEntity CreateBrepSolidEntity(SolidBrep solid, bool addtriedge = false)
    {
        return null;
    }

    public SurfaceEntity(SolidFaceBrep brepface, bool addtriedge = false)
    {
        var se = GraphicsExtentions.TriangulateLoop(brepface.Loops[0].Edges.Select(x => x.Points));

        foreach (var item in brepface.Loops)
        {
            item.Edges[0].Points[0].PM7fs845Xv();
        }

        // The triangulation is merged into this entity's buffers, and then the brep face is set as
        // the entity tag.
        AddSurfeceEntity(se);
        ForEachInner(x =>
        {
            foreach (var item in x)
            {
                item.EntityTag = brepface.Face;
            }
        });
    }

    public override Entity CreateCopyEntity()
    {
        return null;
    }

    public SurfaceEntity CreateCopy()
    {
        return null;
    }

    public SurfaceEntity create_simetrik(Plane plane)
    {
        return null;
    }

    public override Vector3f[] Points
    {
        get { return Vertexs; }
    }

    public SurfaceEntity(Vector3f[] Vertexs, int[] TrianGLeIndex, Vector3f normal, int[] EdgeIndex)
    {
        IndexTriangle = TrianGLeIndex;
        IndexEdge = EdgeIndex;
        if (EdgeIndex != null)
            Debug.Assert(EdgeIndex.Length % 2 == 0);
        if (IndexTriangle != null)
            Debug.Assert(IndexTriangle.Length % 3 == 0);

        // IndexTriangle must not be null here. Each index becomes its own position and every
        // position gets the same given normal: indices {0,1,2,0,2,3} over four points give six
        // positions. IndexTriangle keeps the indices as passed.
        var buf = new Vector3f[IndexTriangle.Length];
        for (int i = 0; i < buf.Length; i++)
        {
            buf[i] = Vertexs[TrianGLeIndex[i]];
        }

        SetBufer(buf, Selector.CreateArray(buf.Length, x => normal));
    }

    public override Single? IsIntersecEntity(PickInfo info, out TriangleIntersectUvData triangledata,
        MatrixDG? ofset)
    {
        triangledata = default;
        // Picking runs on the moved positions; with no offset it reads Vertexs itself.
        var vv = GetTransformPointBufer(ofset);
        Single? t1 = null;
        // Hits at or beyond one million are never taken; if none falls below it, the result is
        // null.
        var tho = 1000000f;
        if (IndexTriangle == null)
        {
            // Plain triangles are read as positions in threes, and triangledata stays default in
            // this branch.
            for (int i = 0; i < vv.Length / 3; i++)
            {
                var res = info.ray.IntersecLineTriangle(vv[3 * i + 0], vv[3 * i + 1], vv[3 * i + 2],
                    out var pkk, out var u, out var v);

                if (res < tho)
                {
                    tho = res;
                    t1 = res;
                }
            }
        }
        else
        {
            for (int i = 0; i < IndexTriangle.Length / 3; i++)
            {
                var res = info.ray.IntersecLineTriangle(
                    vv[IndexTriangle[3 * i + 0]],
                    vv[IndexTriangle[3 * i + 1]],
                    vv[IndexTriangle[3 * i + 2]],
                    out var pkk,
                    out var u,
                    out var v);

                // Only the indexed branch reports which triangle was hit (its number i, not its
                // first index) and the u, v of the nearest hit. The object is created on the first
                // qualifying hit and overwritten for each nearer one.
                if (res < tho)
                {
                    triangledata ??= new TriangleIntersectUvData();
                    triangledata.SurfaceTriangleTriangleIndex = i;
                    triangledata.TriangleU = u;
                    triangledata.TriangleV = v;
                    tho = res;
                    t1 = res;
                }
            }
        }


        return t1;
    }

    protected internal override void CreateList(EntityContainer container)
    {
    }

    internal override Gl4.VertexFloatBuffer GetAllVertexBuffer()
    {
        return null;
    }

    public override void DrawHiddenLine(ZENTEZO.Graphics.Drawing.Gl4.Program Displaylist)
    {
    }

    public override void DrawWireframe(ZENTEZO.Graphics.Drawing.Gl4.Program Displaylist)
    {
    }

    public override void SetVertexBuffer(Vector3f[] vertexs)
    {
        base.SetVertexBuffer(vertexs);
    }

    public override void SetNormalBuffer(Vector3f[] normals)
    {
        base.SetNormalBuffer(normals);
    }

    public void SetBufer(Vector3f[] position, Vector3f[] normal)
    {
        VertexNormal = normal;
        Vertexs = position;

        // Normals are set before positions. Either may be null, and when both are present their
        // lengths must match.
        Debug.Assert(normal == null || position == null || normal.Length == position.Length);
    }

    public void SetIndex(int[] TrianGLeIndex, int[] EdgeIndex)
    {
        IndexTriangle = TrianGLeIndex;
        IndexEdge = EdgeIndex;
    }

    public override void ApplyTransform(MatrixG TransformMatrix)
    {
    }

    public override void AddEntities(Entity ent, bool copyprojectinfo)
    {
    }

    /// <summary>
    /// The flag is not passed on; only the entities are merged.
    /// </summary>
    public void AddSurfeceEntity(bool createboundingsphere, params SurfaceEntity[] entitiy)
    {
        AddSurfeceEntity(entitiy);
    }

    /// <summary>
    /// Merges the entities' points, normals and triangles into this entity's, each entity's
    /// indices moved past the points before it.
    /// </summary>
    public void AddSurfeceEntity(params SurfaceEntity[] entitiy)
    {
        // The merged list starts with this entity, then the others in order. Nulls and entities
        // without positions are dropped, so they add neither points nor an offset.
        var all = new[] { this }.Concat(entitiy).Where(x => x?.Vertexs != null).ToArray();
        var offsets = new int[all.Length];
        // Each entity's offset is the point count of those before it. Example: this with 3 plain
        // points, plus one with 4 points and indices {0,1,2,0,2,3}, gives offsets {0,3} and
        // triangles {0,1,2,3,4,5,3,5,6} over 7 points.
        for (int i = 1; i < all.Length; i++)
            offsets[i] = offsets[i - 1] + all[i - 1].Vertexs.Length;
        // Plain triangles (no indices) are indexed in order, so that all can share one index list.
        int[] Triangles(SurfaceEntity x) => x.IndexTriangle ?? Enumerable.Range(0, x.Vertexs.Length).ToArray();
        var triangles = all.SelectMany((x, i) => Triangles(x).Select(k => k + offsets[i])).ToArray();
        // Normals are kept only if every entity has exactly one per point. If any lacks them the
        // merged entity has none, so the normals never fall out of step with the merged points.
        var normals = all.All(x => x.VertexNormal?.Length == x.Vertexs.Length) ? all.SelectMany(x => x.VertexNormal).ToArray() : null;
        // Indices are set before the points, and IndexEdge is left as it was.
        IndexTriangle = triangles;
        SetBufer(all.SelectMany(x => x.Vertexs).ToArray(), normals);
    }

    public void SetEdgeOptions(EdgeAddOptions edgeaddoptions)
    {
    }

    public override void ClearBufer()
    {
    }

    public void SetNormalAutomatic()
    {
    }

    public override Color GetColor()
    {
        return colorentity;
    }

    public override Color GetEdgeColor()
    {
        return default;
    }

    public override void SetColor(Color renk)
    {
        colorentity = renk;
    }

    public override void SetEdgeColor(Color renk)
    {
    }


    protected override WW.Cad.Model.Entities.DxfEntity[] CreateDxfObjectInner(WW.Cad.Model.DxfModel model,
        double scale = 1)
    {
        return null;
    }

    private bool IsSingleEdge(int start, int end)
    {
        return true;
    }

    public override void UpdateBufer(Entity ent)
    {
    }

    // Members the callers use that the first commit lacks.

    /// <summary>
    /// The vertex positions moved by ofset, or as they stand when there is none.
    /// </summary>
    Vector3f[] GetTransformPointBufer(MatrixDG? ofset)
    {
        // With no offset the stored array itself is returned, not a copy, so writing into the
        // result changes the entity.
        if (ofset == null) return Vertexs;
        return Vertexs.Select(x => x.TransformMatrix(ofset.Value)).ToArray();
    }

    /// <summary>
    /// Runs the action over the entities this one is made of; the entities added to it are
    /// merged into its own buffers, so that is this entity.
    /// </summary>
    void ForEachInner(Action<SurfaceEntity[]> action)
    {
        action(new[] { this });
    }

    /// <summary>
    /// A null IndexTriangle gives an empty array. Otherwise there is one entry per triple, and
    /// integer division drops a trailing incomplete triple: seven indices give two entries.
    /// </summary>
    internal override TriangleData[] triangle_data =>
        IndexTriangle == null ? new TriangleData[0] :
        Selector.CreateArray(IndexTriangle.Length / 3, i => new TriangleData { i1 = IndexTriangle[3 * i], i2 = IndexTriangle[3 * i + 1], i3 = IndexTriangle[3 * i + 2] });

    /// <summary>
    /// The surface of a solid: the triangles of all its faces, every corner carrying its face's
    /// normal; faceedgetag, when given, tags the entity.
    /// </summary>
    void BuildSurface(Solid solid, object faceedgetag = null)
    {
        // Each face first becomes its own surface and is then merged here, so each face's
        // triangles are renumbered past the earlier faces' points.
        AddSurfeceEntity(solid.Faces.Select(x => new SurfaceEntity(x)).ToArray());
        if (faceedgetag != null)
            EntityTag = faceedgetag;
    }

    /// <summary>
    /// The surface of a face: its bound less its holes, triangulated in its plane.
    /// </summary>
    void BuildSurface(SolidFace solid)
    {
        var triangles = solid.Triangles;
        IndexTriangle = triangles.Indices;
        // The face's points and normals are cast to Vector3f; SetBufer asserts that both arrays
        // have the same length.
        SetBufer(triangles.Points.Select(p => (Vector3f)p).ToArray(), triangles.Normals.Select(n => (Vector3f)n).ToArray());
    }

    public enum EdgeAddOptions
    {
        SameDirectionAndSingle = 0,

        OppositeDirectionAndSingle = 1
    }
}
