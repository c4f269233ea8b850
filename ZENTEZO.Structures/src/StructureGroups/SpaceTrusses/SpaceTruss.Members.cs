using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Structures.StructureGroups.SpaceTrusses
{
    public partial class SpaceTruss
    {
        /// <summary>
        /// The truss's layout on its surfaces: their corners, the sides joining them (by corner
        /// index) and each surface as a face of its sides. (The enum SpaceTrussDock outside names
        /// the docking side.)
        /// </summary>
        public class SpaceTrussDock
        {
            public Vector3d[] Points { get; set; } = new Vector3d[0];

            public List<SpaceTrussEdge> Edges { get; } = new List<SpaceTrussEdge>();

            public List<TrussFace> Faces { get; } = new List<TrussFace>();

            /// <summary>
            /// The sides joining the two corners, either way round.
            /// </summary>
            public SpaceTrussEdge[] FindEdge(int vertex1, int vertex2)
            {
                return Edges.Where(e => (e.Vertex1 == vertex1 && e.Vertex2 == vertex2) || (e.Vertex1 == vertex2 && e.Vertex2 == vertex1)).ToArray();
            }

            /// <summary>
            /// A dock of its own with the same corners, sides and faces.
            /// </summary>
            public SpaceTrussDock Clone()
            {
                var dock = new SpaceTrussDock { Points = (Vector3d[])Points.Clone() };
                dock.Edges.AddRange(Edges);
                foreach (var face in Faces)
                {
                    var copy = new TrussFace();
                    copy.Edges.AddRange(face.Edges);
                    dock.Faces.Add(copy);
                }
                return dock;
            }
        }

        /// <summary>
        /// The truss's shape: its four corner ratios and the surfaces it is laid on. (The enum
        /// SpaceTrussShape outside names which layer is the larger.)
        /// </summary>
        public class SpaceTrussShape
        {
            public float Alpha1 { get; set; }

            public float Alpha2 { get; set; }

            public float Alpha3 { get; set; }

            public float Alpha4 { get; set; }

            public List<Surface4Edge> Surfaces { get; set; } = new List<Surface4Edge>();

            public SpaceTrussShape Clone() => (SpaceTrussShape)MemberwiseClone();
        }
    }

    /// <summary>
    /// A side of a space truss between two corners (their indices in the dock's points).
    /// </summary>
    public class SpaceTrussEdge
    {
        public SpaceTrussEdge(int vertex1, int vertex2)
        {
            Vertex1 = vertex1;
            Vertex2 = vertex2;
        }

        public int Vertex1 { get; }

        public int Vertex2 { get; }
    }

    /// <summary>
    /// A surface of a space truss as the sides round it.
    /// </summary>
    public class TrussFace
    {
        public List<SpaceTrussEdge> Edges { get; } = new List<SpaceTrussEdge>();
    }

    /// <summary>
    /// The sheeting of four-sided surfaces: each surface with its sides as lines between its
    /// corners.
    /// </summary>
    public class SheetingQuadratic
    {
        public SheetingQuadratic(params Surface4Edge[] regions)
        {
            foreach (var region in regions)
            {
                Surfaces[region] = new SheetingQuad(region);
            }
        }

        public Dictionary<Surface4Edge, SheetingQuad> Surfaces { get; } = new Dictionary<Surface4Edge, SheetingQuad>();

        /// <summary>
        /// A section named by the key with the sheeting over the surfaces: its outline runs along
        /// the sides that no two surfaces share, from corner to corner.
        /// </summary>
        public SheetingSection CreateSheeting(string key)
        {
            var sides = Surfaces.Values.SelectMany(q => q.SideEdges).ToList();
            var next = sides.Where(e => sides.Count(o => o.Equals(e)) == 1).ToDictionary(e => e.P1, e => e.P2);
            var outline = new List<Vector3d> { next.Keys.First() };
            while (outline.Count < next.Count) outline.Add(next[outline[outline.Count - 1]]);
            var section = new SheetingSection { Name = key };
            section.Sheeting = new Sheeting(outline.ToArray(), section);
            return section;
        }
    }

    /// <summary>
    /// A surface's sides in its order round it (Edge1_1, Edge2_1, Edge1_2, Edge2_2).
    /// </summary>
    public class SheetingQuad
    {
        public SheetingQuad(Surface4Edge region)
        {
            SideEdges = region.GetSortedEdges().Select(e => new SheetingSide(e.GetStartPoint().pos, e.GetEndPoint().pos)).ToArray();
        }

        public SheetingSide[] SideEdges { get; }
    }

    /// <summary>
    /// A straight side between two corners; the same side either way round.
    /// </summary>
    public class SheetingSide
    {
        public SheetingSide(Vector3d p1, Vector3d p2)
        {
            P1 = p1;
            P2 = p2;
        }

        public Vector3d P1 { get; }

        public Vector3d P2 { get; }

        public Vector3d[] ConnectedPoints => new[] { P1, P2 };

        public override bool Equals(object obj) => obj is SheetingSide s && ((s.P1 == P1 && s.P2 == P2) || (s.P1 == P2 && s.P2 == P1));

        public override int GetHashCode() => P1.GetHashCode() ^ P2.GetHashCode();
    }

    public static class GroupSchemaCopies
    {
        /// <summary>
        /// The schema of a group's copy: the copies the copier made of the schema's elements.
        /// </summary>
        public static GroupSchema CreateSchemaCopy(this CopyOperations.CopyData data, GroupSchema schema)
        {
            var copy = new GroupSchema();
            copy.StructElements.AddRange(schema.StructElements.Select(e => e.CopiedElement).Where(e => e != null));
            return copy;
        }
    }
}
