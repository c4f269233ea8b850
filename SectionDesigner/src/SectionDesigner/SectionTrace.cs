using System.Collections.Generic;
using ZENTEZO.Graphics;

namespace SectionDesigner
{
    /// <summary>
    /// A section outline traced from SectionBuilder.StartSection with relative moves: UpRight(dx,
    /// dy) moves +dx, +dy, UpLeft(dx, dy) moves -dx, +dy, DownRight(dx, dy) moves +dx, -dy. Close
    /// ends the outline back at the start point and makes it the section's one filled region.
    /// </summary>
    public class SectionTrace : GeneralShapeSection
    {
        readonly List<Vector2d> points = new List<Vector2d>();

        public SectionTrace(double x, double y)
        {
            points.Add(new Vector2d(x, y));
        }

        SectionTrace Move(double dx, double dy)
        {
            var last = points[points.Count - 1];
            points.Add(new Vector2d(last.X + dx, last.Y + dy));
            return this;
        }

        public SectionTrace UpRight(double dx, double dy) => Move(dx, dy);
        public SectionTrace UpLeft(double dx, double dy) => Move(-dx, dy);
        public SectionTrace DownRight(double dx, double dy) => Move(dx, -dy);

        public SectionTrace Close()
        {
            points.Add(points[0]);
            SectionPoints = new ShapeSectionGraphicsData(RegionData.CreatePolygonRegion(points.ToArray(), 0));
            return this;
        }
    }
}
