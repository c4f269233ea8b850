/*
 * Contract for objects with read-only min and max x and y values that answer IsInside for a
 * ControlRegionBase.
 */
namespace CadDrawing.Regions
{
    public interface IRegionbject
    {
        public double minx { get; }
        public double miny { get; }
        public double maxx { get; }
        public double maxy { get; }

        public bool IsInside(ControlRegionBase region);
    }
}
