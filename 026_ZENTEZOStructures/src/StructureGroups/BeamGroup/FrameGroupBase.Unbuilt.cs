using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using Group = ZENTEZO.Structures.StructureGroups.BeamGroup.FrameGroupBase;
using Str = ZENTEZO.Structures.Strings.StructureStrings;
using ZENTEZO.Structures.Materials;

// Members of FrameGroupBase that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from FrameGroupBase.cs.
namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public abstract partial class FrameGroupBase
    {



        /// <summary>
        /// RoofCurve must be set. Each area row is a [start, end] pair. A ray that misses the curve
        /// falls back to the curve's first two points.
        /// </summary>
        protected void updateframeareapoints()
        {
            var points1 = this.MainFrame1.Points.ToArray();
            var points2 = this.MainFrame2.Points.ToArray();

            var l1 = this.MainFrame1.Interval;
            var l2 = this.MainFrame2.Interval;
            var cl = RayD.CreateFromCurveD(this.RoofCurve);

            var ps = points1.Concat(points2).ToArray();
            // Frame points are moved onto the roof curve, farthest first.
            var closestpointstol = ps.Select(c => new { closestpoint = cl.ClosestPointTo(c), point = c }).OrderByDescending(c => c.closestpoint.DistanceTo(c.point));
            foreach (var item in closestpointstol)
            {
                item.point.GetOtherSelector().SetOtherTo(ps.ChangeValueFromEnd(item.point, item.closestpoint));
            }


            // isfirst is true for any non-arc curve. For an arc, it is true when the arc's middle
            // point projects onto points1[0].
            bool isfirst = this.RoofCurve is Arc3d a && l1.ClosestPointTo(a.Points[1]).EqualValue(points1[0]) || this.RoofCurve is not Arc3d;
            Vector3d[][] points;
            if (this.UseGeneralAlignment)
            {
                var vectors1 = isfirst ? points1.Select(item => item.UnitVectorTo(points2[0])) :
                    points1.Select(item => item.UnitVectorTo(points2[1])).Reverse();
                var points3 = isfirst ? points2 : points2.Reverse().ToArray();
                var cl2 = RayD.CreateFromCurveD(this.RoofCurve);
                points = vectors1.Index().Select(item => cl2.IntersectsWith(RayD.CreateRayFromPoint(item.item, points3[item.index]
                   .UnitVectorTo(item.item)), out var p) ? new Vector3d[] { p.MidPoint(item.item), points3[item.index] } 
                : new Vector3d[] { this.RoofCurve.Points[0], this.RoofCurve.Points[1] }).ToArray();
            }
            else
            {
                var aligner1 = points1.Select(c=> MainFrame1.GetAlingerforCreateManupilation().GetAxisLines(RayD.CreateRayFromPoint(c, MainFrame1.Interval.Direction))).ToArray();
                var aligner2 = points2.Select(c => MainFrame2.GetAlingerforCreateManupilation().GetAxisLines(RayD.CreateRayFromPoint(c, MainFrame2.Interval.Direction))).ToArray();
                var vectors = aligner1.Index().Select(c => c.item.xAxisLine.ClosestPointTo(aligner2[c.index]).UnitVectorTo(c.item.xAxisLine.Origin)).ToArray();
                // Each index yields two rows, one per main frame. The probe point is offset by the
                // aligner vector plus 100 in Z.
                points = vectors.Index().SelectMany(item => new[] { new
                  { points = new Vector3d[] { points1[item.index], points1[item.index].Add(item.item).Add(new Vector3d(0, 0, 100)) },
                      index = item.index, isfirst = true },
                new { points = new Vector3d[] { points2[item.index], points2[item.index].Add(item.item).Add(new Vector3d(0, 0, 100)) },
                    index = item.index, isfirst = false } }).Select(item => cl.IntersectsWith(RayD.CreateRayFromPoint(item.points[0], item.points[1]
                  .UnitVectorTo(item.points[0])), out var p) ? new Vector3d[] { p.MidPoint(item.points[0]), item.points[1] }
                : new Vector3d[] { this.RoofCurve.Points[0], this.RoofCurve.Points[1] }).ToArray();

            }
            // With three frames only MainFrames[1] gets the rows. With more, every other frame
            // also gets pairs from its ends to points[0][1] and points[1][1], so at least two rows
            // are needed.
            if (this.MainFrames.Length == 3)
            {
                this.MainFrames[1].AreaPoints = points;
            }
            else if (this.MainFrames.Length > 3)
            {
                var frames = this.MainFrames.Where(item => item != this.MainFrame1 && item != this.MainFrame2).Cast<Frame>().ToArray();
                this.MainFrames[1].AreaPoints = points;
                for (int i = 0; i < frames.Length; i++)
                {
                    frames[i].AreaPoints = new[]
                    {
                        new[] { frames[i].PointA, points[0][1] },
                        new[] { frames[i].PointB,points[1][1]},
                    };
                }
            }
        }


        protected void CreateSheeting(bool iscreatesheting,string FrameKey,string SheetingKey, ShapeElementBase basesheting)
        {
            if (!iscreatesheting) return;
            if (this.RoofCurve is not null)
            {
                CreateSheetingcurve(FrameKey, SheetingKey, basesheting);
            }
            else
            {
                CreateSheetingflat(FrameKey, SheetingKey, basesheting);
            }
        }

        /// <summary>
        /// FrameKey must match a main frame, or First throws. Each row adds two points to that
        /// frame and one curve to SideCurves.
        /// </summary>
        private void CreateSheetingcurve(string FrameKey, string SheetingKey, ShapeElementBase basesheting)
        {
            updateframeareapoints();
            var points = this.MainFrames[1].AreaPoints;
            bool isroof = !IsWall.HasValue || !IsWall.Value;
            string key = isroof ? Str.ClumbingRoofTray : Str.ClumbingWallTray;
            var f = this.MainFrames.First(item => item.Key == FrameKey);
            var sh = f.CreateChildShape<Plate>(false, false, false,
                true, key, basesheting.Name, true);
            var pl = FiniteElements.Collections.PointStorage.CreateUsePool(points.Length * 2);
            // The outline is the starts in order, then the ends reversed. For example, three rows
            // give s0 s1 s2 e2 e1 e0.
            pl.Concat(points.Select(item => item[0]));
            pl.Concat(points.Select(item => item[1]).Reverse());
            var f1 = this.MainFrame1.LocalCoordinateSystem.ZAxis.MultiplyAssumingIsUnit(this.MainFrame1.SectionProfile.UZ);
            var f2 = this.MainFrame2.LocalCoordinateSystem.ZAxis.MultiplyAssumingIsUnit(this.MainFrame2.SectionProfile.UZ);
            var pl2 = ((Vector3d)pl[0]).GetCurvesPointInPlane(pl, new[] { PlaneD.CreateFromPointOrigin(f1), PlaneD.CreateFromPointOrigin(f2) });
            var l1 = PointStorage.Get3(points[0][0], points[0][1], pl[0]);
            var l2 = PointStorage.Get3(points[points.Length - 1][0], points[points.Length - 1][1], pl[1]);
            var n1 = l1.PointPlane().Normal.Negated();
            var n2 = l2.PointPlane().Normal.Negated();
            var normal = this.GetPlaneDirection();

            List<Tuple<dynamic, Point3d>> tq = new(points.Length);

            for (int k = 0; k < points.Length; k++)
            {
                var p2 = pl.GetFirstPointWithPlane(PlaneD.CreateFromPointOrigin(f1), points[0][1]);

                var point = Point3d.CreateWithStructureElement(points[k][0], sh);
                var nextpoints = pl.Where(c => !pl2.Contains(c)).Select(c => Point3d.CreateWithStructureElement(c, sh)).ToArray();
                Vector3d dir = MainFrame1.LocalCoordinateSystem.ZAxis;
                // p1 is whichever end of MainFrame1 lies farther along -Z.
                var p1 = dir.Negated().DistanceNotAssumingPLaneOrigin(MainFrame1.PointB) > dir.Negated().DistanceNotAssumingPLaneOrigin(MainFrame1.PointA) ? MainFrame1.PointB : MainFrame1.PointA;



                var items = source(p1, points, points.Length - 1, k);
                var test2 = items.PointPlane().DistanceTo(p1);

                var itemf = PointStorage.Get3(point, nextpoints[k], items);
                itemf.IsFourierInterpolate = false;
                // When the plane distance is exactly 0, the straight distance from p1 is used
                // instead.
                tq.Add(
                    new[] { TabloDataItem.Create($"{nameof(itemf.RoofRainLineCalcLength)}", test2 == 0 ? p1.DistanceTo(items) : test2), TabloDataItem.Create($"{nameof(itemf.RoofRainLineNeededLength)}", 1d) }.Combine(Calculator.GetDefaultTabloDataItems(itemf)));



                var index = $"{FrameKey}.K{k}Start";
                var index2 = $"{FrameKey}.K{k}End";

                f.Points.Add(point);
                f.Points.Add(nextpoints[k]);
                this.SideCurves = this.SideCurves.Concat(itemf).ToArray();


            }
            // Only the entry with the largest Item1 is flagged for the report.
            var max = tq.MaxByAdvanced(c => c.Item1);
            max.Item2.CalculateReportSTAds = true;

        }


    }
}
