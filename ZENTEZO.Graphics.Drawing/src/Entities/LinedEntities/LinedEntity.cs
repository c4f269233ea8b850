/*
 * Holds line geometry as a point array, Vertexs, plus an index array read in pairs, each pair one
 * segment. GetVertexBufer expands the pairs into a flat list of segment ends. The picking methods
 * walk the same pairs, optionally moving the ends by an offset matrix, and keep the segment whose
 * reported value against the pick ray is smallest. One constructor builds segments from a solid's
 * edges and faces; the others take arrays as given.
 */
using ZENTEZO.Graphics;
using System.Drawing;
using System.Linq;
using System;
using ZENTEZO.Graphics.Drawing.Entities;
using System.Collections.Generic;
using ZENTEZO.Graphics.Drawing.Gl4;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics.Drawing.Utility;
using Drawing;

namespace ZENTEZO.Graphics.Drawing.Entities.LinedEntities;

public class LinedEntity : Entity
{
    public Color color;
    private float? lineWidth;
    public int[] indexbufer;
    /// <summary>
    /// Static, so a change reaches every lined entity. It is the starting threshold in
    /// IsIntersecEdge: a segment must report a value below it to count.
    /// </summary>
    internal static float lineintersectwide = 10f;

    // Members the lined entities use that the first commit lacks.
    public Color Color { get => color; set => color = value; }
    /// <summary>
    /// Returns a reference to the Vertexs field itself, so a caller can assign a whole new array
    /// through it, not only change its elements.
    /// </summary>
    public ref Vector3f[] BuferFloat => ref Vertexs;
    public int[] Indexes { get => indexbufer; set => indexbufer = value; }
    public bool IsClosedPolyLine;
    public Vector3f Normal;
    public bool Highlighted => SelectMode == SelectMode.Hihglight;
    protected void zentezo_CreateList() => RegenarateList();

    public LinedEntity() : base()
    {
    }

    public LinedEntity(Vector3f[] vertex, int[] index)
    {
        Vertexs = vertex;
        indexbufer = index;
    }

    /// <summary>
    /// Note: Vertexleri {start1 ,end1 , start2 , end2}
    /// </summary>
    /// <param name="solid"></param>
    public LinedEntity(Solid solid)
    {
        // Starts with both ends of every solid edge, so with E edges the positions 0 to 2E-1
        // follow the edge list and the identity indices built next draw each edge once. For
        // example, 3 edges give 6 positions and indices 0 to 5.
        var dizi = new List<Vector3f>();
        for (int i = 0; i < solid.Edges.Length; i++)
        {
            dizi.Add(solid.Edges[i].Vertexs[0].position);
            dizi.Add(solid.Edges[i].Vertexs[1].position);
        }

        var indexs = Selector.CreateArray(2 * solid.Edges.Length, x => x);

        // These counters are declared outside the face loop, so each face starts with the values
        // the previous face left; startj keeps counting through indexs across faces.
        int startk = 0, starti = 0, startj = 0;
        var S1 = new Dictionary<Solid.Vertex, int>();
        for (int i = 0; i < solid.Faces.Length; i++)
        {
            // S2 maps the vertices of this face to their indices. A vertex that appears twice in
            // one face keeps its first index.
            var S2 = new Dictionary<Solid.Vertex, int>();
            var startpoint = solid.Faces[i].Edges[0].Vertexs[0];
            while (startk < solid.Faces[i].Edges.Length)
            {
                starti = startk;
                var cedge = solid.Faces[i].Edges[starti];
                do //bu bir poligonun nekadar vertex içediğini bulmak için 
                {
                    cedge = cedge.NextEdge;
                    // An edge with no NextEdge wraps to the face's first edge, so the walk treats
                    // the face's edges as a ring.
                    if (null == cedge) cedge = solid.Faces[i].Edges[0];
                    starti++;
                } while (!(cedge.Vertexs[0] == startpoint || cedge.Vertexs[1] == startpoint));

                // Walks on from the edge found, appending both ends of each edge to the positions.
                // For a vertex first seen in this face it records the entry indexs[startj] at its
                // slot; startj rises by two per edge. The walk stops at an edge that ends on the
                // first vertex of the edge at starti.
                do
                {
                    cedge = cedge.NextEdge;
                    if (null == cedge) cedge = solid.Faces[i].Edges[0];
                    dizi.Add(cedge.Vertexs[0].position);
                    dizi.Add(cedge.Vertexs[1].position);
                    if (!S2.ContainsKey(cedge.Vertexs[0])) S2.Add(cedge.Vertexs[0], indexs[startj]);
                    startj++;
                    if (!S2.ContainsKey(cedge.Vertexs[1])) S2.Add(cedge.Vertexs[1], indexs[startj]);
                    startj++;
                    startpoint = cedge.Vertexs[1];
                } while (!(cedge.Vertexs[1] == solid.Faces[i].Edges[starti].Vertexs[0]));

                // Moves past the edge where the search stopped; the outer loop repeats until
                // startk reaches the face's edge count.
                startk = starti + 1;
            }

            // For each vertex recorded both by an earlier face (S1) and by this face (S2), the
            // position is appended twice and a segment is added joining the two recorded indices.
            foreach (var item in S1.Keys)
            {
                var ind1 = 0;
                var ind2 = 0;

                if (S2.TryGetValue(item, out ind1))
                {
                    if (S1.TryGetValue(item, out ind2))
                    {
                        dizi.Add(item.position);
                        dizi.Add(item.position);
                        indexs = Selector.JoinArray(indexs.ToArray(), new[] { ind1, ind2 });
                    }
                }
            }

            // The vertex maps of the faces so far are merged. A key that appears in both keeps its
            // earlier value.
            S1 = S1.Concat(S2.Where(x => !S1.ContainsKey(x.Key))).ToDictionary(x => x.Key, x => x.Value);
        }

        Vertexs = dizi.ToArray();
        indexbufer = indexs;
    }

    public static LinedEntity CreateEntityFromCurve(Curves3dBase curve)
    {
        return null;
    }

    public override void UpdateBufer(Entity ent)
    {
    }

    /// <summary>
    /// Independent of the color field: get gives default(Color) and set drops the value, whereas
    /// Color reads and writes color.
    /// </summary>
    public Color ColorEntity
    {
        get { return default; }
        set { }
    }


    public float? LineWidth
    {
        get { return lineWidth; }
        set { lineWidth = value; }
    }


    protected override WW.Cad.Model.Entities.DxfEntity[] CreateDxfObjectInner(WW.Cad.Model.DxfModel model,
        double scale = 1d)
    {
        return null;
    }

    /// <summary>
    /// Uses identity indices, so the points pair off in order: two points make one segment, four
    /// make two.
    /// </summary>
    public static LinedEntity CreateLinedEntityFromTwopoints(Vector3f[] vertex)
    {
        var ix = Selector.CreateArray(vertex.Length, x => x);
        LinedEntity le = new LinedEntity(vertex, ix);
        return le;
    }

    public LinedEntity(Vector3f[] vertex, bool closedpolygon = false)
    {
    }

    public override EntityType EntitType
    {
        get { return base.EntitType; }
    }

    public LinedEntity(Vector3d[] vertex)
    {
    }

    public override Entity CreateCopyEntity()
    {
        return null;
    }

    public LinedEntity CreateCopy()
    {
        return null;
    }

    public override Vector3f[] GetVertexBufer()
    {
        if (Vertexs == null) return Vertexs;
        // Gives one output point per index, so the result holds both ends of every segment. For
        // example, indices {0,1,1,2} over three points give four points, the middle one twice.
        Vector3f[] v1 = new Vector3f[indexbufer.Length];
        for (int i = 0; i < indexbufer.Length; i++)
        {
            v1[i] = Vertexs[indexbufer[i]];
        }

        return v1;
    }

    public override int[] GetEdgeIndex()
    {
        return null;
    }

    public override void ApplyTransform(MatrixG TransformMatrix)
    {
    }

    public override void SetEdgeColor(Color renk)
    {
    }

    public override Color GetEdgeColor()
    {
        return default;
    }

    public override Color GetColor()
    {
        return default;
    }

    public override void SetColor(Color renk)
    {
    }


    protected internal override void setboundsphere()
    {
    }

    /// <summary>
    /// A static pick test over caller-given points and index pairs, starting from
    /// lineintersectwide. A segment wins when the last out value of IntersecLineSegment is below
    /// the best so far. The result is that value times the longer of the two pieces p3 splits the
    /// segment into. Example: value 2, ends 10 apart, p3 at 3 from the first end, gives 2 * max(3,
    /// 7) = 14, and later segments must then report less than 2.
    /// </summary>
    public static Single? IsIntersecEdge(PickInfo info, MatrixDG? ofset, Vector3f[] pos, int[] edgeindex)
    {
        Single? t = null;
        var vv = new Vector3f[2];
        var tho = LinedEntity.lineintersectwide;
        for (int i = 0; i < edgeindex.Length; i += 2)
        {
            vv[0] = pos[edgeindex[i]];
            vv[1] = pos[edgeindex[i + 1]];

            // The offset moves both ends before the test, so the ray meets the segment where it is
            // placed, not where its points are stored.
            if (ofset != null)
            {
                vv[0] = vv[0].TransformMatrix(ofset.Value);
                vv[1] = vv[1].TransformMatrix(ofset.Value);
            }

            var s = info.ray.IntersecLineSegment(vv[0], vv[1], out var p2, out var p3, out var destc1);
            if (destc1 < tho)
            {
                t = destc1 * Math.Max(
                    Vector3f.Distance(vv[0], p3),
                    Vector3f.Distance(p3, vv[1]));
                tho = destc1;
            }
        }

        return t;
    }

    /// <summary>
    /// pickinfo normalize degilse t buyuk deger olarak gelir
    /// mouse pozisyonundaki normalize degeri
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public override Single? IsIntersecEntity(PickInfo info, out TriangleIntersectUvData triangledata, MatrixDG? ofset)
    {
        triangledata = default;
        Single? t = null;
        var vv = new Vector3f[2];

        Time0t7sHBIV9qCercdPW5dEfNCMO.yqDzzghHxBVhg47ookC.ipbKSMbNEMJ9vcVyr4W();
        // The threshold comes from the pick info, so a segment counts only when its value is below
        // AbsoluteSensitivite. If no segment qualifies, the result stays null.
        var tho = info.AbsoluteSensitivite;
        Time0t7sHBIV9qCercdPW5dEfNCMO.yqDzzghHxBVhg47ookC.p1EqsiQkSeX5N5HYYeH();
        // The i + 1 bound stops before a trailing index that has no partner.
        for (int i = 0; i + 1 < indexbufer.Length; i += 2)
        {
            vv[0] = Vertexs[indexbufer[i]];
            vv[1] = Vertexs[indexbufer[i + 1]];

            if (ofset != null)
            {
                vv[0] = vv[0].TransformMatrix(ofset.Value);
                vv[1] = vv[1].TransformMatrix(ofset.Value);
            }

            var s = info.ray.IntersecLineSegment(vv[0], vv[1], out var p2, out var p3, out var destc1);

            // Keeps the smallest value seen; because the test is strict, a tie keeps the earlier
            // segment.
            if (destc1 < tho)
            {
                tho = destc1;
                t = destc1;
            }
        }


        return t;
    }

    public override Vector3f[] Points
    {
        get { return Vertexs; }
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

    public void SetBufer(Vector3f[] bufer)
    {
    }

    public void SetIndex(int[] index)
    {
    }

    public override void AddEntities(Entity ent, bool copyprojectinfo)
    {
    }

    public void AddLinedEntitiy(params LinedEntity[] entitiy)
    {
    }

    public override void ClearBufer()
    {
    }
}
