/*
 * Describes an arc grid by its center, radius and first and last angles in the plan; both
 * intersection overrides return null for any grid, so no crossing is reported.
 */
using ZENTEZO.Graphics;
namespace ZENTEZO.Structures.Grids
{
    public partial class GridArc:Grid
    {
        /// <summary>
        /// Neither constructor sets Center, Radius or the angles from its arguments, so each stays
        /// at its default.
        /// </summary>
        public GridArc(string Label, Vector2d v1, Vector2d v2, Vector2d v3)
        {
        }
        public GridArc(Vector3d center, double r)
        {
        }
        public Vector2d Center { get; set; }
        public double Radius { get; set; }
        public double AngleFirst { get; set; }
        public double AngleLast { get; set; }
        /// <summary>
        /// Callers get null here, as for no crossing.
        /// </summary>
        public override Vector2d? Intersect(Grid grid)
        {
            return default(Vector2d?);
        }
        public override Vector2d? IntersectInfinite(Grid grid)
        {
            return default(Vector2d?);
        }
    }
}
