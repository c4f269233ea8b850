using System.Collections.Generic;
using System.Linq;
using SectionDesigner.SectionRegions;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    /// <summary>
    /// Outline of a plate (PartPlate._plateprofile): its edges in plate axes, the contour built
    /// from them and the corner data.
    /// </summary>
    public class FrameCutSection
    {
        public List<RegionEdgeBase> Edges { get; } = new List<RegionEdgeBase>();

        public Countour Contour { get; set; }

        public CornerInfoNew[] CornerInfos { get; set; }

        /// <summary>
        /// A closed outline through the points, one straight edge per pair of neighbours.
        /// </summary>
        public void SetPoints(Vector2d[] points)
        {
            Edges.Clear();
            for (int i = 0; i < points.Length; i++)
                Edges.Add(new RegionEdgeLine(points[i], points[(i + 1) % points.Length], 0));
            Contour = new Countour(points);
        }

        /// <summary>
        /// The outline through the corners' locations; each corner keeps its chamfer by index.
        /// </summary>
        public void SetPoints(PartPlate plate, CornerInfo[] infos)
        {
            SetPoints(infos.Select(t => t.Location).ToArray());
            CornerInfos = infos.Select((t, i) => new CornerInfoNew(i, t.Chamfer) { PointIndex = i, Chamfer = t.Chamfer }).ToArray();
        }

        public void SetFromOtherSection(FrameCutSection other)
        {
            Edges.Clear();
            Edges.AddRange(other.Edges);
            Contour = other.Contour;
            CornerInfos = other.CornerInfos;
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.BaseParts
{
    /// <summary>
    /// A plate contour: the outline points in plate axes and the extent of the plate along its
    /// normal (NormalMin..NormalMax from the mid plane).
    /// </summary>
    public class Countour
    {
        RegionEdgeBase[] edges;

        public Vector2d[] Points { get; protected set; }

        public double NormalMin { get; protected set; }

        public double NormalMax { get; protected set; }

        public Countour(RegionEdgeBase[] edges)
        {
            this.edges = edges;
            Points = new Vector2d[0];
        }

        public Countour(Vector2d[] points)
        {
            Points = points ?? new Vector2d[0];
        }

        /// <summary>
        /// Rebuilds the points from the edges (each edge's start point).
        /// </summary>
        public void Update()
        {
            if (edges != null)
                Points = edges.Select(t => t.Points[0]).ToArray();
        }

        /// <summary>
        /// The same outline reaching value along the normal (up) or against it.
        /// </summary>
        public Countour ExpandFromNormal(float value, bool up)
        {
            var c = new Countour(Points) { NormalMin = NormalMin, NormalMax = NormalMax };
            if (up) c.NormalMax = value;
            else c.NormalMin = -value;
            return c;
        }

        /// <summary>
        /// The outline's corners on both faces, in model axes of the plate.
        /// </summary>
        public Vector3d[] GetFacePoints(PartPlate plate)
        {
            var mid = Points.Select(t => plate.Position + plate.ConvertPoint_2d_to_3d(t)).ToArray();
            return mid.Select(t => t + plate.Normal * NormalMin).Concat(mid.Select(t => t + plate.Normal * NormalMax)).ToArray();
        }

        public Vector3d GetNormal(PartPlate plate)
        {
            return plate.Normal;
        }

        /// <summary>
        /// The contour as the plate draws it: outline points, edge lines and model points.
        /// </summary>
        public CountourMainDir GetContourMainDir(PartPlate plate)
        {
            var lines = new List<Vector2d>();
            for (int i = 0; i < Points.Length; i++)
            {
                lines.Add(Points[i]);
                lines.Add(Points[(i + 1) % Points.Length]);
            }
            return new CountourMainDir
            {
                Points = Points,
                Points2d = Points,
                Lines2d = lines.ToArray(),
                Usedpoints = Points.Select(t => (Vector3f)(plate.Position + plate.ConvertPoint_2d_to_3d(t))).ToArray(),
            };
        }
    }

    /// <summary>
    /// A contour with arc corners: CenterNorms are the point indices where an arc starts, Rs the
    /// arcs (centre Point and end Point1) in the same order.
    /// </summary>
    public class CountourArc : Countour
    {
        public int[] CenterNorms { get; set; } = new int[0];

        public CountourArcRadius[] Rs { get; set; } = new CountourArcRadius[0];

        public CountourArc(Vector2d[] points) : base(points)
        {
        }

        /// <summary>
        /// The contour of a plate with the outline of mid: top and bottom are the outline moved a
        /// full thickness up and down, mid half a thickness up, so the plate reaches from mid down
        /// by one thickness (half a thickness either side of its mid plane).
        /// </summary>
        public static CountourArc GetArc(Countour top, Countour bottom, Countour mid)
        {
            var thickness = (top.NormalMax - bottom.NormalMin) / 2;
            return new CountourArc(mid.Points) { NormalMax = mid.NormalMax, NormalMin = mid.NormalMax - thickness };
        }
    }

    public class CountourArcRadius
    {
        public Vector3d Point { get; set; }

        public Vector3d Point1 { get; set; }
    }

    public class CountourMainDir
    {
        public Vector2d[] Points { get; set; }

        public Vector2d[] Points2d { get; set; }

        public Vector2d[] Lines2d { get; set; }

        public Vector3f[] Usedpoints { get; set; }
    }
}
