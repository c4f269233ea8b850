using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Markup;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL;
using static System.Collections.Specialized.BitVector32;
using FeMesher;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    public partial class EdgeArc : Edge
    {
        /// <summary>
        /// Stored as V1 relative to CenterPoint. For example, CenterPoint (1,0,0) and V1 (2,0,0)
        /// give Point1 (3,0,0). Setting it changes V1 only, not SN.
        /// </summary>
        [ZENTEZODisplayable("point1")]
        public Vector3d Point1 { get { return V1 + (Vector3d)CenterPoint; } set { V1 = value - (Vector3d)CenterPoint; } }
        [ZENTEZODisplayable("point2")]
        public Vector3d Point2 { get { return V2 + (Vector3d)CenterPoint; } set { V2 = value - (Vector3d)CenterPoint; } }
        /// <summary>
        /// Reads and writes Vmid offset by CenterPoint, the same way as Point1 and Point2.
        /// </summary>
        [ZENTEZODisplayable("midpoint")]
        public Vector3d Pmid { get { return Vmid + (Vector3d)CenterPoint; } set { Vmid = value - (Vector3d)CenterPoint; } }

        internal EdgeArc() : base()
        {

        }
        /// <summary>
        /// Creates arc from start, end and mid points.
        /// </summary>
        /// <param name="node1">Start point of arc.</param>
        /// <param name="node2">End point of arc.</param>
        /// <param name="midpoint">Point on arc.</param>
        public EdgeArc(Vector3d node1, Vector3d node2, Vector3d midpoint) : base()
        {
            // Only the end nodes and Vmid are set by this constructor.
            SN = new NodeSt(node1);
            EN = new NodeSt(node2);
            Vmid = midpoint;
        }
        /// <summary>
        /// An end with no matching plane node stays where it is. Going through SetStart and SetEnd
        /// also refreshes Vmid, V1 and V2.
        /// </summary>
        internal override void projectSurface(SurfaceBase surface)
        {
            var node = surface.GetNodeAtPlane(SN.Location);
            if (node is not null) SetStart(new(node.X, node.Y, node.Z));
            node = surface.GetNodeAtPlane(EN.Location);
            if (node is not null) SetEnd(new(node.X, node.Y, node.Z));
        }
        #region --TOOLS--
        /// <summary>
        /// This throws InvalidCastException if ed is not an EdgeArc. The end nodes are not copied,
        /// only the arc fields.
        /// </summary>
        public override void GetPrroperty(Edge ed)
        {
            EdgeArc c = (EdgeArc)ed;
            CenterPoint = c.CenterPoint;
            V1 = c.V1;
            V2 = c.V2;
            Vmid = c.Vmid;
            Radius = c.Radius;
            Clockwise = c.Clockwise;
            Surface = c.Surface;
            Numcount = c.Numcount;
            IsStartEndCoincide = c.IsStartEndCoincide;
        }
        /// <summary>
        /// After the move, Vmid is shifted with the chord middle, and V1 and V2 are rebuilt against the
        /// unchanged CenterPoint. Radius is not recalculated.
        /// </summary>
        public override void SetStart(Vector3d vec)
        {
            Vector3d oldMid = SN.Location.MiddleVector(EN.Location);
            SN.SetLocation(vec);
            Vmid = Vmid + SN.Location.MiddleVector(EN.Location) - oldMid;
            V1 = SN.Location - CenterPoint;
            V2 = EN.Location - CenterPoint;
        }
        public override void SetEnd(Vector3d vec)
        {
            Vector3d oldMid = SN.Location.MiddleVector(EN.Location);
            EN.SetLocation(vec);
            Vmid = Vmid + SN.Location.MiddleVector(EN.Location) - oldMid;
            V1 = SN.Location - CenterPoint;
            V2 = EN.Location - CenterPoint;
        }
        public override void MeshEdges(SurfaceElement stel)
        {
        }
        public double Radius;
        /// <summary>
        /// Merkezden baslangic noktasina vektor
        /// </summary>
        public Vector3d V1 { get; set; }
        /// <summary>
        /// Merkezden bitis noktasina vektor
        /// </summary>
        public Vector3d V2 { get; set; }
        /// <summary>
        /// Baslangic ve bitis noktasinin ortasindaki vektor
        /// </summary>
        public Vector3d Vmid;
        public Vector3d SolidCenterPoint;
        /// <summary>
        /// Arcin baslangıc noktası ve bitis noktasi coincide ediyorsa true
        /// </summary>
        public bool IsStartEndCoincide;
        public bool Clockwise;
        public Vector3d CenterPoint;
        public int Numcount;
        public override Curves3dBase CreateCurve()
        {
            return null;
        }
        #endregion

        #region --CONSTRUCTORS--
        /// <summary>
        /// Yarım daire
        /// </summary>
        /// <param name="nodestart"></param>
        /// <param name="nodeend"></param>
        /// <param name="arcnormal"></param>
        /// <param name="r"></param>
        public EdgeArc(Vector3d nodestart, Vector3d nodeend, Vector3d arcnormal, float r)
        {
            // First Vmid holds the chord SN − EN. Then it becomes (r − sqrt(r² − (L/2)²)) along unit A plus the
            // chord middle. For example, chord 4 and r 2.5 give sqrt(6.25 − 4) = 1.5. An r below
            // half the chord makes the root NaN.
            SN = new NodeSt(nodestart);
            EN = new NodeSt(nodeend);
            Vector3d center = SN.Location.MiddleVector(EN.Location);
            Vmid = SN.Location - EN.Location;
            Vector3d A = Vector3d.CrossProduct(arcnormal, Vmid);
            Vmid = (float)((r - Math.Sqrt(r * r - Vmid.Length * 0.5f * Vmid.Length * 0.5f)) / A.Length) * A + center;
        }
        /// <summary>
        /// Pmid is transformed as an absolute point and stored back relative to CenterPoint.
        /// </summary>
        public override void TransForm(CopyData data)
        {
            SN.SetLocation(data.Transform.Transform(SN.Location));
            EN.SetLocation(data.Transform.Transform(EN.Location));
            Pmid = data.Transform.Transform(Pmid);
        }

        /// <summary>
        /// Gets edge points for drawing graph.
        /// </summary>
        /// <param name="info">Steplength</param>
        /// <returns></returns>
        public override Vector3d[] GetEdgePoints(MeshCreateInfo info)
        {
            Vector3d vec = Vector3d.Zero;
            if (this is EdgeArc) vec = (this as EdgeArc).CenterPoint;
            // The arc runs through start, Vmid and end, using the step length from info and
            // CenterPoint.
            Arc arc = new(SN.Location, Vmid, EN.Location, info.StepLenght, vec);
            return arc.Points3d.ToArray();
        }
        /// <summary>
        /// The parameterless overload gives arcs no points.
        /// </summary>
        public override Vector3d[] GetEdgePoints()
        {
            return [];
        }
        /// <summary>
        /// True when the ends are strictly closer than the overlapping-node warning tolerance,
        /// meaning the arc closes on itself.
        /// </summary>
        public override bool IsClose => SN.Location.GetDistanceBetweenPoints(EN.Location) < ModelCenter.Settings.Nodes.OverLappingNodesWarningTolerance;
        public override Vector3d StartLocation => SN.Location;
        public override Vector3d EndLocation => EN.Location;
        public override void Invert()
        {
            base.Invert();
            // V1 and V2 swap with the ends; Vmid stays on the same arc.
            (V1, V2) = (V2, V1);
        }
        #endregion
    }
}
