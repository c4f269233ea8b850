/*
 * Shows an enlarged region of another drawing. The constructor registers this view as a child of
 * the main drawing, copies its directions and centres on the region's mean point. Hidden-line work
 * reuses the main drawing: the region's corners are projected into the main view, widened, and
 * passed to its CalculateResult. Each returned part result is then shifted to this view's
 * reference point and attached to a copy of the matching main part. Shortening is cleared and no
 * automatic dimensions are made.
 */
using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Namings;
using System.Collections.Generic;
using System.Linq;

namespace CadDrawing
{
    public class DetailScaleViewDrawing : DrawingBase
    {

        public DetailScaleViewDrawing(DrawingBase maindrawing, DrawingBound bound) : base(maindrawing.Structure, maindrawing.Namingitem)
        {
            MainDrawing = maindrawing;
            MainDrawing.ChildPages.Add(this);
            Parent = maindrawing;
            DetailBound = bound;
            FrontDirection = maindrawing.FrontDirection;
            UpDirection = maindrawing.UpDirection;
            PlaneReferencePoint = bound.MeanPoint;
            RightDirection = maindrawing.RightDirection;
        }

        private DrawingBase bb;
        /// <summary>
        /// The region of the main drawing this view enlarges.
        /// </summary>
        public DrawingBound DetailBound;

        public DrawingBase MainDrawing { get => bb; set => bb = value; }

        public override IDrawingPart[] GetDrawingPart()
        {
            return MainDrawing.GetDrawingPart();
        }

        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {
            var mainor= DetailBound;
            var orgg= MainDrawing;
            DetailBound = new DrawingBound(mainor.p1, mainor.p2, mainor.p3, mainor.p4, mainor.MeanPoint, mainor.ViewType);

            HiddenLines.DrawingBound value;
            // Nothing is calculated unless a "viewinfo" default exists, and that stored value is
            // then replaced by the bound of the projected corners.
            if (DefaultObjects.Get("viewinfo", out value))
            {
                {
                    List<Vector3d> vc = new List<Vector3d>();
                    // The corners are model points: the main drawing clips in its view coordinates.
                    vc.Add(orgg.ViewInfo.ProjectNew(DetailBound.p1));
                    vc.Add(orgg.ViewInfo.ProjectNew(DetailBound.p2));
                    vc.Add(orgg.ViewInfo.ProjectNew(DetailBound.p3));
                    vc.Add(orgg.ViewInfo.ProjectNew(DetailBound.p4));
                    value = HiddenLines.DrawingBound.CreateFromPoints(vc);
                }
                // The bound handed to the main drawing is 0.25 wider than the projected corners.
                value.Extend(0.25);
                HiddenLines.DrawingBound pnt = null;
                parteresult = orgg.CalculateResult(value, iscalculatemultithread, out pnt);
                // The main drawing's parts in the region, moved to this view's reference point.
                var shift = orgg.ViewInfo.ProjectNew(PlaneReferencePoint);
                foreach (var result in parteresult)
                {
                    // Results with no matching main part are skipped. For each match, a copy made
                    // for this view takes the shifted result, not the main part itself.
                    var main = orgg.drawingparts.FirstOrDefault(p => p.HiddenSurfResult.ParentObject == result.ParentObject);
                    if (main == null)
                        continue;
                    foreach (var e in result.Edges)
                    {
                        e.P1 -= shift;
                        e.P2 -= shift;
                        e.ParentDrawing = this;
                    }
                    result.ParentDrawing = this;
                    var part = main.CreateCopy(this);
                    part.HiddenSurfResult = result;
                    part.Create();
                    drawingparts.Add(part);
                }
            }

        }
        /// <summary>
        /// The results clipped to the bound. A result whose Clip returns null is dropped.
        /// </summary>
        public PartResult[] ClipResult(DrawingBound boundcurrent,params PartResult[] results)
        {
            List<PartResult> al = new List<PartResult>();
            foreach (var v in results)
            {
               var g= v.Clip(boundcurrent);
                if (g != null)
                {
                    al.Add(g);
                }

            }
            return al.ToArray();
        }

        public override string DisplayName => "Detail Scale View";

        internal override void CreateAutoDimensionsInner()
        {
        }

        /// <summary>
        /// A detail is drawn at full length.
        /// </summary>
        protected override void Calculateshortening()
        {
            CutsX = null;
            CutsY = null;
        }
    }
}
