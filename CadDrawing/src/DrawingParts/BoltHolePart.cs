using CadDrawing.AutomaticPositioner;
using CadDrawing.EdgeResults;
using CadDrawing.Snaps;
using Drawing;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using System.Collections.Generic;
using System.Linq;
using WW.Cad.Model.Tables;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;

namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// Drawing part for the holes of one bolt or anchor inside a parent part.
    /// </summary>
    public class BoltHolePart : Part
    {
        public BoltHolePart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        Part parentpart;
        internal Edge[] HoleEdges;
        /// <summary>
        /// The bolt or anchor that owns these holes. The mark test depends on its runtime type.
        /// </summary>
        public BoltAnchorBase HoleParent;
        int holecount;
        bool ismarkable;
        /// <summary>
        /// How the holes are seen: end on (InPlan) when the bolts' axis runs along the view, from
        /// the side when it lies square to it, else as their lines (None).
        /// </summary>
        public void classify(out BoltViewType viewtype)
        {
            double d = HoleParent == null ? 1 : System.Math.Abs(Vector3d.Dot(HoleParent.BoltAxis().Normalized, ParentDrawing.FrontDirection.Normalized));
            viewtype = d > 1 - sideviewtolerance ? BoltViewType.InPlan : d < sideviewtolerance ? BoltViewType.Side : BoltViewType.None;
        }

        BoltViewType viewtype;

        static double sideviewtolerance = 0.00001;

        protected override void CalculateInfo()
        {
            base.CalculateInfo();
            HoleParent = HoleParent ?? ParentObject as BoltAnchorBase;
            holecount = HoleParent?.N ?? 0;
            ismarkable = HoleParent != null;
            parentpart = MainPart;
            classify(out viewtype);
        }
      
        /// <summary>
        /// A hole's mark refers to the bolt or anchor it is for.
        /// </summary>
        public override object GetMarkParentElement()
        {
            return HoleParent;
        }

        public Part MainPart { get; set; }


        protected override void CreateEntityInner(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
            // HoleParent and MainPart are given after the part is made: the view is told again.
            CalculateInfo();
            if (viewtype == BoltViewType.Side)
                CreateSideDrawing(ents);
            else
            {
                createnormaldrawing(ents, createhiddenlineifavaible);
                AddHoleEntities(ents);
            }
        }
        /// <summary>
        /// The holes' own lines, as any part draws them.
        /// </summary>
        protected void createnormaldrawing(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
            base.CreateEntityInner(ents, createhiddenlineifavaible);
        }
        /// <summary>
        /// The holes' centres, then the ends of their lines.
        /// </summary>
        public override SnapsPoint[] GetSnapsPoint()
        {
            var centres = (HoleParent?.Calculate3dBoltPositions() ?? new Vector3d[0])
                .Select(p => new SnapsPoint(p, ParentDrawing.ProjectPoint(p), ParentDrawing.TransformPoint(p), ParentDrawing));
            return centres.Concat(base.GetSnapsPoint()).ToArray();
        }

        /// <summary>
        /// The centre of a hole (in the model) on the drawing in millimetres.
        /// </summary>
        Vector2d OnDrawing(Vector3d point)
        {
            var v = ParentDrawing.ViewInfo.ProjectNew(point) * DrawingBase.ModelToMilimeter;
            return new Vector2d(v.x, v.y);
        }

        /// <summary>
        /// Whether a hole's centre falls on the part it goes through (on its edge too when flag
        /// is set); with no such part, every hole does.
        /// </summary>
        bool TestPoint(Vector3d point, bool flag)
        {
            var b = MainPart?.PartBound;
            if (b == null) return true;
            var p = OnDrawing(point);
            double tol = flag ? sideviewtolerance : -sideviewtolerance;
            return p.x >= b.Left - tol && p.x <= b.Right + tol && p.y >= b.Bottom - tol && p.y <= b.Top + tol;
        }

        /// <summary>
        /// A line on the drawing, from drawing millimetres, on the layer given.
        /// </summary>
        LinedEntityCad Cizgi(Vector2d a, Vector2d b, DxfLayer layer)
        {
            var pa = ParentDrawing.TransformPoint(a) + DrawingTranslete;
            var pb = ParentDrawing.TransformPoint(b) + DrawingTranslete;
            return new LinedEntityCad(new Vector3d(pa.x, pa.y, 0), new Vector3d(pb.x, pb.y, 0)) { Layer = layer, Color = Color };
        }

        /// <summary>
        /// A centre cross, as wide as the hole, on each hole of the part it goes through.
        /// </summary>
        void AddHoleEntities(List<Entity> ents)
        {
            CalculateHoleSize(out double first, out double second);
            foreach (var p in HoleParent?.Calculate3dBoltPositions() ?? new Vector3d[0])
            {
                if (!TestPoint(p, true)) continue;
                var c = OnDrawing(p);
                ents.Add(Cizgi(c - new Vector2d(first / 2, 0), c + new Vector2d(first / 2, 0), LayerCenterLine));
                ents.Add(Cizgi(c - new Vector2d(0, second / 2), c + new Vector2d(0, second / 2), LayerCenterLine));
            }
        }


        /// <summary>
        /// The axis of the first hole on the drawing, through the part it goes through (the
        /// part's thickness when it is a plate, else the bolt's length); its length is returned.
        /// </summary>
        double CalculateHoleAxis(out Vector2d start, out Vector2d end)
        {
            var positions = HoleParent?.Calculate3dBoltPositions() ?? new Vector3d[0];
            if (positions.Length == 0)
            {
                start = end = default;
                return 0;
            }
            double length = (MainPart?.ParentObject as ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate)?.Thickness ?? (HoleParent as ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltConnector)?.Length ?? 0;
            var axis = HoleParent.BoltAxis().Normalized * (length / 2);
            start = OnDrawing(positions[0] - axis);
            end = OnDrawing(positions[0] + axis);
            return (end - start).Length;
        }


        /// <summary>
        /// Holes seen from the side: each hole's axis as a centre line, and its two sides as wide
        /// apart as the hole.
        /// </summary>
        internal void CreateSideDrawing(List<Entity> ents)
        {
            if (CalculateHoleAxis(out Vector2d start, out Vector2d end) == 0) return;
            CalculateHoleSize(out double first, out _);
            var along = (end - start).Normalize();
            var side = new Vector2d(-along.y, along.x) * (first / 2);
            foreach (var p in HoleParent.Calculate3dBoltPositions())
            {
                if (!TestPoint(p, true)) continue;
                var move = OnDrawing(p) - OnDrawing(HoleParent.Calculate3dBoltPositions()[0]);
                Vector2d a = start + move, b = end + move;
                ents.Add(Cizgi(a, b, LayerCenterLine));
                ents.Add(Cizgi(a + side, b + side, LayerBoltHole));
                ents.Add(Cizgi(a - side, b - side, LayerBoltHole));
            }
        }


        /// <summary>
        /// The hole's size on the drawing in millimetres: its diameter across (first) and along
        /// (second) the part; a round hole has both the same.
        /// </summary>
        void CalculateHoleSize(out double first, out double second)
        {
            first = second = (HoleParent?.GetHoles().Select(h => (double)h.Diameter).FirstOrDefault() ?? 0) * DrawingBase.ModelToMilimeter;
        }
        /// <summary>
        /// The holes on the page as the drawing shows them: seen end on, each a circle of its size
        /// with its centre cross; from the side, their axes and sides; else their lines.
        /// </summary>
        public override void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
        {
            CalculateInfo();
            if (viewtype == BoltViewType.None)
            {
                base.SaveDxf(document, scale);
                return;
            }
            var ents = new List<Entity>();
            if (viewtype == BoltViewType.Side)
                CreateSideDrawing(ents);
            else
                AddHoleEntities(ents);
            Vector3d ToPage(Vector3d p) => ParentDrawing.ToPage(new Vector2d(p.x, p.y), scale);
            foreach (var line in ents.OfType<LinedEntityCad>())
                document.Entities.Add(new WW.Cad.Model.Entities.DxfLine(ToPage(line.BuferDouble[0]), ToPage(line.BuferDouble[1])) { Layer = line.Layer });
            if (viewtype == BoltViewType.InPlan)
                foreach (var (centre, diameter) in HoleParent?.GetHoles() ?? new (Vector3d, float)[0])
                {
                    if (!TestPoint(centre, true)) continue;
                    var c = ParentDrawing.TransformPoint(OnDrawing(centre)) + DrawingTranslete;
                    document.Entities.Add(new WW.Cad.Model.Entities.DxfCircle(ParentDrawing.ToPage(c, scale), (ParentDrawing.ToPage(c + new Vector2d(diameter / 2, 0), scale) - ParentDrawing.ToPage(c, scale)).Length) { Layer = LayerBoltHole });
                }
        }

        /// <summary>
        /// Only holes that belong to an anchor bolt are marked. Other bolt holes never receive a
        /// mark.
        /// </summary>
        public override bool Ismarkable()
        {
            if (this.HoleParent is AnchorBolt) return true;
            return false;
        }
        /// <summary>
        /// Uses the base class's candidate mark positions without changes.
        /// </summary>
        public override MarkLocationTest[] GetAutoMarkLocations(double markwidth)
        {
            return base.GetAutoMarkLocations(markwidth);
        }
        /// <summary>
        /// The holes' count and diameter, e.g. "4xØ22".
        /// </summary>
        public override string GetMarkLabel()
        {
            CalculateHoleSize(out double first, out _);
            return (HoleParent?.Calculate3dBoltPositions()?.Length ?? holecount) + "xØ" + System.Math.Round(first);
        }
        /// <summary>
        /// The holes lie inside the part they go through: its bound holds them.
        /// </summary>
        public override PartBound calculateBound(Vector3d origin, Vector3d v1, Vector3d v2)
        {
            return base.calculateBound(origin, v1, v2);
        }
    }
    
}
