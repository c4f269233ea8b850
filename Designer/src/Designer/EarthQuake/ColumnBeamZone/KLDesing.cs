using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes.Bucklinglength;

namespace Designer.EarthQuake.ColumnBeamZone
{
    /// <summary>
    /// Whether a member is held by braces along its length.
    /// </summary>
    public enum KLBracingType
    {
        Bracing,
        NoBracing
    }

    /// <summary>
    /// The buckling length (K L) of a member from start to end: the longest part between its
    /// ends and its brace points, times the factor in percent. Without bracing the whole length
    /// counts; a member whose buckling is prevented has none.
    /// </summary>
    public static class KLDesing
    {
        private static double LongestPart(Vector3d start, Vector3d end, Vector3d[] bracepoints, KLBracingType bracing)
        {
            var length = start.DistanceTo(end);
            if (length == 0)
                return 0;
            if (bracing == KLBracingType.NoBracing || bracepoints == null || bracepoints.Length == 0)
                return length;
            var dir = (end - start) / length;
            var stations = bracepoints.Select(p => Math.Max(0, Math.Min(length, (p - start).Dot(dir)))).Concat(new[] { 0, length }).OrderBy(x => x).ToArray();
            return stations.Zip(stations.Skip(1), (a, b) => b - a).Max();
        }

        /// <summary>
        /// The longest unbraced part in percent of the length, times the factor in percent.
        /// </summary>
        public static double CalculateLocalisPercent(double factor, KLType type, Vector3d start, Vector3d end, Vector3d[] bracepoints, Vector3d[] hingepoints,
            double deflection = 0, double[] capacities = null, KLBracingType bracing = KLBracingType.Bracing, double scale = 100, double length = 0, int segmentcount = 20)
        {
            if (type == KLType.BucklingPrevented)
                return 0;
            var total = start.DistanceTo(end);
            return total == 0 ? 0 : factor / 100 * 100 * LongestPart(start, end, bracepoints, bracing) / total;
        }

        public static double CalculateLocalisPercent(double factor, KLType type, NodeSt start, NodeSt end, Vector3d[] bracepoints, Vector3d[] hingepoints) =>
            CalculateLocalisPercent(factor, type, start.NodeLocation, end.NodeLocation, bracepoints, hingepoints);

        /// <summary>
        /// The buckling length: the longest unbraced part times the factor in percent.
        /// </summary>
        public static double Calculate(double factor, Vector3d start, Vector3d end, Vector3d[] bracepoints, Vector3d[] hingepoints, KLBracingType bracing = KLBracingType.Bracing, double scale = 100, double length = 0) =>
            factor / 100 * LongestPart(start, end, bracepoints, bracing);

        public static double Calculate(double factor, NodeSt start, NodeSt end, Vector3d[] bracepoints, Vector3d[] hingepoints) =>
            Calculate(factor, start.NodeLocation, end.NodeLocation, bracepoints, hingepoints);

        /// <summary>
        /// The buckling length of the part of the member that can buckle (localpercent of its
        /// length), times the factor in percent.
        /// </summary>
        public static double Calculate(double factor, Vector3d start, Vector3d end, Vector3d[] bracepoints, Vector3d[] hingepoints, double deflection, double[] capacities, KLBracingType bracing, double scale, double localpercent) =>
            factor / 100 * start.DistanceTo(end) * localpercent / 100;
    }
}
