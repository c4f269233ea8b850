using System.Collections.Generic;
using System.Linq;
using CadDrawing.HiddenLines;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;

namespace CadDrawing
{
    /// <summary>
    /// Section view of a main drawing: the outlines where the plane through the section line (the
    /// bound's p1 to p2, model points on the main drawing) and the main drawing's view direction
    /// cuts the main drawing's parts, seen across that plane.
    /// </summary>
    public class SectionViewDrawing:DrawingBase
    {
        private DrawingBase bp;
        public DrawingBase MainDrawing { get=>bp;
            set=>bp = value; }
        /// <summary>
        /// The section line on the main drawing.
        /// </summary>
        public DrawingBound SectionBound;
        public SectionViewDrawing(DrawingBase maindrawing,DrawingBound bound):base(maindrawing.Structure, maindrawing.Namingitem)
        {
            this.MainDrawing = maindrawing;
            SectionBound = bound;
            // Looking across the section line, the main drawing's depth to the right.
            UpDirection = (bound.p2 - bound.p1).Normalize();
            FrontDirection = Vector3d.Cross(maindrawing.FrontDirection, UpDirection).Normalize();
            RightDirection = Vector3d.Cross(FrontDirection, UpDirection).Normalize();
            PlaneReferencePoint = (bound.p1 + bound.p2) / 2;
            Scale = maindrawing.Scale;
        }


        public override IDrawingPart[] GetDrawingPart()
        {
            return MainDrawing.GetDrawingPart();
        }
        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {
            // Each face crossing the plane gives the segments of its loops on the plane, kept within
            // half the section line's length of its middle.
            var plane = new PlaneD(PlaneReferencePoint, FrontDirection);
            double half = (SectionBound.p2 - SectionBound.p1).Length / 2 + 1e-9;
            var solids = new List<HiddenSolid>();
            foreach (var part in GetDrawingPart())
                foreach (var solid in part.GetTechDrawingSolid(DrawingSolidOption.TechDrawing) ?? new Solid[0])
                {
                    var points = new List<Vector3d>();
                    foreach (var face in solid.Faces ?? new SolidFace[0])
                        foreach (var (a, b) in CutFace(face, plane))
                        {
                            // The piece of the segment within the section line's reach.
                            double ta = (a - PlaneReferencePoint).Dot(UpDirection), tb = (b - PlaneReferencePoint).Dot(UpDirection);
                            double lo = System.Math.Max(-half, System.Math.Min(ta, tb)), hi = System.Math.Min(half, System.Math.Max(ta, tb));
                            if (ta == tb ? System.Math.Abs(ta) <= half : lo < hi)
                                points.AddRange(ta == tb ? new[] { a, b } : new[] { a + (b - a) * ((lo - ta) / (tb - ta)), a + (b - a) * ((hi - ta) / (tb - ta)) });
                        }
                    if (points.Count > 0)
                        solids.Add(new HiddenSolid(points.ToArray(), solid.ParentObject ?? part));
                }
            var groups = new HiddenLineCalculator(solids.ToArray(), ViewInfo).Calculate(false);
            CreatePartFromResults(groups, iscalculatemultithread, false);
            parteresult = drawingparts.Select(p => p.HiddenSurfResult).ToArray();
        }

        /// <summary>
        /// The segments in which the plane cuts a plane face: the crossings of its loops' sides,
        /// in order along the cut line, taken in pairs.
        /// </summary>
        static IEnumerable<(Vector3d, Vector3d)> CutFace(SolidFace face, PlaneD plane)
        {
            var crossings = new List<Vector3d>();
            foreach (var wire in new[] { face.Bound }.Concat(face.Holes ?? new Wire[0]))
            {
                var pts = wire?.Points ?? new Vector3d[0];
                for (int i = 0; i < pts.Length; i++)
                {
                    Vector3d a = pts[i], b = pts[(i + 1) % pts.Length];
                    double da = plane.Distance(a), db = plane.Distance(b);
                    if ((da < 0) != (db < 0))
                        crossings.Add(a + (b - a) * (da / (da - db)));
                }
            }
            if (crossings.Count < 2)
                yield break;
            var dir = crossings.OrderBy(p => (p - crossings[0]).Length).Last() - crossings[0];
            var sorted = crossings.OrderBy(p => (p - crossings[0]).Dot(dir)).ToArray();
            for (int i = 0; i + 1 < sorted.Length; i += 2)
                if ((sorted[i + 1] - sorted[i]).Length > 1e-9)
                    yield return (sorted[i], sorted[i + 1]);
        }

        protected override void Calculateshortening()
        {
            CutsX = null;
            CutsY = null;
        }

        internal override void CreateAutoDimensionsInner()
        {
            foreach (var part in drawingparts.ToArray())
                new AutoDimensions.GeneralPartMainSizeDimensioner(part).Insert();
        }

        /// <summary>
        /// The section's label from its connector (A-A, B-B ...).
        /// </summary>
        public override string DisplayName { get
            {
                var label = (tag as List<DrawingConnectors.DrawingConnectorBase>)?.FirstOrDefault()?.Label ?? "A";
                return label + "-" + label;
                 }
        }
    }
}
