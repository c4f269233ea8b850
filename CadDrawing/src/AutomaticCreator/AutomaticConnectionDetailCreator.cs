/*
 * Builds a detail view of a part together with its neighbours. Insert grows the part's bound by
 * the bounds of its connected parts and of parts lying within ExtendLength of it, clipping each to
 * ExtendLength past the part. It then passes the region to AutomaticPartDetailCreator.InsertDetail
 * with no extra margin.
 */
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;

using CadDrawing.AutoDimensions;
using CadDrawing.DrawingPages;
using CadDrawing.DrawingParts;
using CadDrawing.HiddenLines;

namespace CadDrawing.AutomaticCreator
{
    public class AutomaticConnectionDetailCreator
    {
        private Part part;
        private double extendLength;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticConnectionDetailCreator(Part part) { this.part = part; extendLength = 50; }

        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get => part; [MethodImpl(MethodImplOptions.NoInlining)] set => part = value; }
        /// <summary>
        /// The length (model metres) of the connected parts kept beyond the part.
        /// </summary>
        public double ExtendLength { [MethodImpl(MethodImplOptions.NoInlining)] get => extendLength; [MethodImpl(MethodImplOptions.NoInlining)] set => extendLength = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(Vector2d newdrawingposition, bool addconnectors = true)
        {
            // The part with the parts joined to it (by welds, bolts, or within ExtendLength of it),
            // these only as far as ExtendLength past the part.
            var b = part.PartBound;
            if (b == null)
                return;
            // ExtendLength converted to drawing millimetres, the units of the bounds.
            double e = extendLength * DrawingBase.ModelToMilimeter;
            // A copy, so growing the region leaves the part's own bound unchanged.
            var region = new PartBound { Left = b.Left, Right = b.Right, Bottom = b.Bottom, Top = b.Top };
            var joined = part.GetConnectedPart().Concat(part.ParentDrawing.drawingparts.Where(p => p != part && p.PartBound != null && !(p is GridPart)
                && p.PartBound.Left <= b.Right + e && b.Left - e <= p.PartBound.Right && p.PartBound.Bottom <= b.Top + e && b.Bottom - e <= p.PartBound.Top));
            foreach (var o in joined.Select(p => p.PartBound).Where(o => o != null))
            {
                // Each neighbour widens the region only up to e beyond the part: with e at 50, a
                // part bound starting at 100 and a neighbour starting at 20, Left becomes max(20,
                // 50) = 50.
                region.Left = System.Math.Min(region.Left, System.Math.Max(o.Left, b.Left - e));
                region.Right = System.Math.Max(region.Right, System.Math.Min(o.Right, b.Right + e));
                region.Bottom = System.Math.Min(region.Bottom, System.Math.Max(o.Bottom, b.Bottom - e));
                region.Top = System.Math.Max(region.Top, System.Math.Min(o.Top, b.Top + e));
            }
            // The margin is 0 because the region already holds the extension.
            AutomaticPartDetailCreator.InsertDetail(part, region, 0, newdrawingposition, addconnectors);
        }
    }
}
