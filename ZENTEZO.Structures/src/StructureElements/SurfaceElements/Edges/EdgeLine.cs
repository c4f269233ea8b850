/*
 * Straight edge between SN and EN. The setters move the end nodes directly, the curve is a line
 * between the two locations, and display points are spaced evenly using the curvedetaillevel
 * setting. Meshing passes the two end locations and the surface's KR surface to an Edgemesh, which
 * is made on first use and reused afterwards.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using ZENTEZO.SolidL.Surfaces;
using FeMesher;
using Line3d = ZENTEZO.SolidL.Curves.LineCurve;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    /// <summary>
    /// Represents direct line
    /// </summary>
    public partial class EdgeLine : Edge
    {
        /// <summary>
        /// Each end snaps to the surface's plane node only when one is found. The Point1 and Point2
        /// setters pass the new location on to SetStart and SetEnd.
        /// </summary>
        internal override void projectSurface(SurfaceBase surface)
        {
            var node = surface.GetNodeAtPlane(SN.Location);
            if (node is not null) Point1 = new(node.X, node.Y, node.Z);
            node = surface.GetNodeAtPlane(EN.Location);
            if (node is not null) Point2 = new(node.X, node.Y, node.Z);
        }
        /// <summary>
        /// Baslangic noktasi
        /// </summary>
        [ZENTEZODisplayable("point1")]
        public Vector3d Point1 { get => SN.Location.Copy(); set { SetStart(value);  } }
        /// <summary>
        /// Bitis noktasi
        /// </summary>
        [ZENTEZODisplayable("point2")]
        public Vector3d Point2 { get => EN.Location.Copy(); set { SetEnd(value); } }
        #region --CONSTRUCTORS--
        /// <summary>
        /// Initialize line
        /// </summary>
        /// <param name="node1">Start point of line</param>
        /// <param name="node2">End point of line</param>
        public EdgeLine(Vector3d node1, Vector3d node2) : base()
        {
            SN = new NodeSt(node1);
            EN = new NodeSt(node2);
        }
        public override void GetPrroperty(Edge ed)
        {
             base.GetPrroperty(ed);
        }

        /// <summary>
        /// With n set by curvedetaillevel, the points are first + i·L/(n−1) along the unit
        /// direction. For example, L = 10 and n = 5 give a step of 2.5 and points at 0, 2.5, 5, 7.5
        /// and 10. n must be at least 2, because 1 divides by zero. info is not read.
        /// </summary>
        public override Vector3d[] GetEdgePoints(MeshCreateInfo info)
        {
            Vector3d first = SN.Location;
            Vector3d last = EN.Location;
            Vector3d direction;
            double length = first.DistanceFrom(last) / (ModelCenter.Settings["display"].GetDouble("curvedetaillevel") - 1);
            direction = (last - first).GetUnitVector();
            Vector3d[] points = new Vector3d[(int)ModelCenter.Settings["display"].GetDouble("curvedetaillevel")];
            for (int i = 0; i < (int)ModelCenter.Settings["display"].GetDouble("curvedetaillevel"); i++)
            {
                points[i] = first + i * length * direction;
            }
            return points;
        }

        public override void MeshEdges(SurfaceElement stel)
        {
            // The base step runs first. Without a KR surface, no edge mesh is made or updated.
            base.MeshEdges(stel);
            var kr = stel.GetKRSurface();
            if (kr is null) return;
            // The Edgemesh is created once and then reused, and only its points are replaced.
            if (EdgeMesh is null) EdgeMesh = new Edgemesh(this);
            EdgeMesh.SetPoints([SN.Location, EN.Location], kr);
        }

        public override Curves3dBase CreateCurve()
        {
            Line3d line = new(SN.Location, EN.Location);
            return line;
        }
        /// <summary>
        /// Creates line.
        /// </summary>
        public EdgeLine() : base() { }
        /// <summary>
        /// The offset nodes move separately, and SN and EN stay where they are.
        /// </summary>
        public override void SetEndOfset(Vector3d vec)
        {
            OsetNodeEnd.SetLocation(vec);
        }
        public override void SetStartOfset(Vector3d vec)
        {
            OsetNodeStart.SetLocation(vec);
        }
        public override void SetStart(Vector3d vec)
        {
            SN.SetLocation(vec);
        }
        public override void SetEnd(Vector3d vec)
        {
            EN.SetLocation(vec);
        }
        /// <summary>
        /// Gives the base result, the zero vector.
        /// </summary>
        public override Vector3d CalculateEdgeDir()
        {
            return base.CalculateEdgeDir();
        }
        /// <summary>
        /// Both ends get the same transform, so the line keeps its shape under rigid moves.
        /// </summary>
        public override void TransForm(CopyData data)
        {
            SN.SetLocation(data.Transform.Transform(SN.Location));
            EN.SetLocation(data.Transform.Transform(EN.Location));
        }
        public override Vector3d[] GetEdgePoints()
        {
            return [SN.Location, EN.Location];
        }
        /// <summary>
        /// True when the ends are closer than the overlapping-node warning tolerance, which makes
        /// the line practically zero length.
        /// </summary>
        public override bool IsClose => SN.Location.GetDistanceBetweenPoints(EN.Location)
            < ModelCenter.Settings.Nodes.OverLappingNodesWarningTolerance;

        public override Vector3d StartLocation => SN.Location;

        public override Vector3d EndLocation => EN.Location;
        public override void Invert()
        {
            base.Invert();
        }

        #endregion

        #region Drawing&Selection
        public override void CreateEntity()
        {
        }
        #endregion
    }
}
