using CadDrawing.DrawingParts;
using CadDrawing.CadEntities;
using System.Runtime.CompilerServices;

namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Every auto-dimensioner puts its dimensions in through the single Insert call.
    /// </summary>
    public abstract class AutoDimenisonBase
    {
        public abstract void Insert();

        /// <summary>
        /// Where the bolts of a hole part are on its drawing (millimetres, not shortened).
        /// </summary>
        protected static ZENTEZO.Graphics.Vector3d[] HoleCenters(BoltHolePart holes)
        {
            var drawing = holes.ParentDrawing;
            var positions = holes.HoleParent?.Calculate3dBoltPositions() ?? new ZENTEZO.Graphics.Vector3d[0];
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(positions, p =>
            {
                var v = drawing.ViewInfo.ProjectNew(p) * DrawingBase.ModelToMilimeter;
                return new ZENTEZO.Graphics.Vector3d(v.x, v.y, 0);
            }));
        }

        /// <summary>
        /// Adds a chain of dimensions between the points (drawing millimetres) of the part's
        /// drawing, its line placed level distance (paper millimetres, a DefaultValues step) out
        /// from the bound of all parts on the given side.
        /// </summary>
        protected static Dimension AddDimension(Part part, ZENTEZO.Graphics.Vector3d[] points, DimPosition side, int level)
        {
            var drawing = part.ParentDrawing;
            var all = drawing.CalculateAllPartBound(typeof(GridPart));
            if (points.Length < 2 || all == null)
                return null;
            double offset = level / drawing.Scale;
            ZENTEZO.Graphics.Vector3d location;
            DimensionAlingType aling;
            switch (side)
            {
                case DimPosition.Bottom: location = new ZENTEZO.Graphics.Vector3d(points[0].x, all.Bottom - offset, 0); aling = DimensionAlingType.Horizontal; break;
                case DimPosition.Top: location = new ZENTEZO.Graphics.Vector3d(points[0].x, all.Top + offset, 0); aling = DimensionAlingType.Horizontal; break;
                case DimPosition.Left: location = new ZENTEZO.Graphics.Vector3d(all.Left - offset, points[0].y, 0); aling = DimensionAlingType.Vertical; break;
                default: location = new ZENTEZO.Graphics.Vector3d(all.Right + offset, points[0].y, 0); aling = DimensionAlingType.Vertical; break;
            }
            var dim = new Dimension(points, location, 0, aling);
            drawing.AddCadEntities(dim);
            return dim;
        }
    }
}
