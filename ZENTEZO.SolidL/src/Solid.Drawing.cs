using System.Drawing;
using ZENTEZO.Graphics;

namespace ZENTEZO.SolidL
{
    /// <summary>
    /// What the drawing layer reads of a solid: its edges, and one buffer of the faces' triangles
    /// (points, normals, triangle and contour indices).
    /// </summary>
    public partial class Solid
    {
        /// <summary>
        /// A corner of an edge. Corners at the same place compare equal with ==; as keys they stay
        /// apart, each edge keeping its own.
        /// </summary>
        public class Vertex
        {
            public Vector3f position;

            public Vertex(Vector3f position)
            {
                this.position = position;
            }

            public static bool operator ==(Vertex a, Vertex b) => ReferenceEquals(a, b) || (a is not null && b is not null && a.position == b.position);

            public static bool operator !=(Vertex a, Vertex b) => !(a == b);

            public override bool Equals(object obj) => ReferenceEquals(this, obj);

            public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        }

        /// <summary>The edges of the faces, an edge two faces share listed once.</summary>
        public Edge[] Edges
        {
            get
            {
                var seen = new HashSet<(Vector3f, Vector3f)>();
                return (Faces ?? new SolidFace[0]).SelectMany(f => f.Edges)
                    .Where(e => seen.Add((e.Vertexs[0].position, e.Vertexs[1].position)) & seen.Add((e.Vertexs[1].position, e.Vertexs[0].position)))
                    .ToArray();
            }
        }

        /// <summary>How the vertex normals were made: flat (each face its own) or smoothed.</summary>
        public FaceType NormalsType { get; set; } = FaceType.Flat;

        /// <summary>The colour of the solid (its first face's); setting it colours every face.</summary>
        public Color Color
        {
            get { return Faces != null && Faces.Length > 0 ? Faces[0].Color : default; }
            set { SetColor(value); }
        }

        /// <summary>The points of the faces' triangles, face after face.</summary>
        public Vector3f[] Vertexs => DrawBufer().Vertexs;

        /// <summary>The normal at each point of Vertexs.</summary>
        public Vector3f[] VertexNormals => DrawBufer().Normals;

        /// <summary>Three indices into Vertexs a triangle.</summary>
        public int[] Triangles => DrawBufer().Triangles;

        /// <summary>Two indices into Vertexs a segment of the faces' bounds and holes.</summary>
        public int[] ContourIndex => DrawBufer().Contour;

        (Vector3f[] Vertexs, Vector3f[] Normals, int[] Triangles, int[] Contour) drawbufer;
        Triangles[] drawbuferparts;

        /// <summary>
        /// The buffer, made again only when a face's triangles were made again (a face that moves
        /// or turns drops its triangles).
        /// </summary>
        (Vector3f[] Vertexs, Vector3f[] Normals, int[] Triangles, int[] Contour) DrawBufer()
        {
            var faces = Faces ?? new SolidFace[0];
            var parts = faces.Select(f => f.Triangles).ToArray();
            if (drawbuferparts != null && parts.SequenceEqual(drawbuferparts))
                return drawbufer;
            var points = new List<Vector3f>();
            var normals = new List<Vector3f>();
            var indices = new List<int>();
            var contour = new List<int>();
            for (int f = 0; f < faces.Length; f++)
            {
                var tri = parts[f];
                int offset = points.Count;
                var where = new Dictionary<Vector3d, int>();
                for (int k = 0; k < tri.Points.Length; k++)
                {
                    points.Add((Vector3f)tri.Points[k]);
                    normals.Add((Vector3f)tri.Normals[k]);
                    if (!where.ContainsKey(tri.Points[k]))
                        where.Add(tri.Points[k], offset + k);
                }
                indices.AddRange(tri.Indices.Select(i => i + offset));
                foreach (var loop in new[] { faces[f].Bound }.Concat(faces[f].Holes ?? new Wire[0]))
                    for (int i = 0; i < loop.Points.Length; i++)
                        if (where.TryGetValue(loop.Points[i], out var a) && where.TryGetValue(loop.Points[(i + 1) % loop.Points.Length], out var b))
                        {
                            contour.Add(a);
                            contour.Add(b);
                        }
            }
            drawbufer = (points.ToArray(), normals.ToArray(), indices.ToArray(), contour.ToArray());
            drawbuferparts = parts;
            return drawbufer;
        }
    }
}
