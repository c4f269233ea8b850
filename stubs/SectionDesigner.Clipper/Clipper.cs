// SectionDesigner.Clipper: the Clipper 1 polygon-clipping names that Metraj's AlanKesisim was
// written against (SectionDesigner's copy of the library is not in the project). Only the members
// it calls, handed on to the Clipper2 package; points keep the caller's units (Clipper2's ClipperD
// rounds them to 6 decimals), so Area is in the caller's square units.
using System.Collections.Generic;
using System.Linq;
using C2 = Clipper2Lib;

namespace SectionDesigner.Clipper
{
    public struct IntPoint
    {
        public double X;
        public double Y;

        public IntPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public enum PolyType { ptSubject }

    public enum ClipType { ctDifference }

    public enum PolyFillType { pftNonZero }

    public enum JoinType { jtMiter }

    public enum EndType { etClosedPolygon }

    public class Clipper
    {
        internal const int Precision = 6;

        readonly C2.ClipperD clipper = new C2.ClipperD(Precision);

        public bool AddPaths(List<List<IntPoint>> paths, PolyType polyType, bool closed)
        {
            clipper.AddPaths(ToPaths(paths), C2.PathType.Subject, !closed);
            return true;
        }

        /// <summary>
        /// Clips the subjects (their difference with the clips: with no clips, their union under
        /// the fill rule).
        /// </summary>
        public bool Execute(ClipType clipType, out List<List<IntPoint>> solution, PolyFillType subjFillType, PolyFillType clipFillType)
        {
            var paths = new C2.PathsD();
            bool succeeded = clipper.Execute(C2.ClipType.Difference, C2.FillRule.NonZero, paths);
            solution = FromPaths(paths);
            return succeeded;
        }

        /// <summary>
        /// Signed area: positive for an anticlockwise outline (y up), as solutions' outer
        /// outlines run; their holes run clockwise.
        /// </summary>
        public static double Area(List<IntPoint> poly) => C2.Clipper.Area(ToPath(poly));

        internal static C2.PathD ToPath(List<IntPoint> path) => new C2.PathD(path.Select(p => new C2.PointD(p.X, p.Y)));

        internal static C2.PathsD ToPaths(List<List<IntPoint>> paths) => new C2.PathsD(paths.Select(ToPath));

        internal static List<List<IntPoint>> FromPaths(C2.PathsD paths) => paths.Select(p => p.Select(q => new IntPoint(q.x, q.y)).ToList()).ToList();
    }

    public class ClipperOffset
    {
        readonly List<List<IntPoint>> paths = new List<List<IntPoint>>();

        /// <summary>
        /// Takes the outlines to offset as polygons, their corners mitred.
        /// </summary>
        public void AddPaths(List<List<IntPoint>> paths, JoinType joinType, EndType endType)
        {
            this.paths.AddRange(paths);
        }

        /// <summary>
        /// The outlines offset by delta (Clipper 1's mitre limit 2).
        /// </summary>
        public void Execute(ref List<List<IntPoint>> solution, double delta)
        {
            solution = Clipper.FromPaths(C2.Clipper.InflatePaths(Clipper.ToPaths(paths), delta, C2.JoinType.Miter, C2.EndType.Polygon, 2, Clipper.Precision));
        }
    }
}
