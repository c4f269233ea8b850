using CadDrawing.DrawingParts;
using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;

using CadDrawing.AutoDimensions;
using CadDrawing.DrawingPages;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Places a part detail view; ExtendLength is the margin kept around the Part in the view.
    /// </summary>
    public class AutomaticPartDetailCreator
    {
        private double extendLength;
        private Part part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticPartDetailCreator(Part part) { this.part = part; extendLength = 50; }

        /// <summary>
        /// The margin (model metres) kept around the part.
        /// </summary>
        public double ExtendLength { [MethodImpl(MethodImplOptions.NoInlining)] get => extendLength; [MethodImpl(MethodImplOptions.NoInlining)] set => extendLength = value; }
        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get => part; [MethodImpl(MethodImplOptions.NoInlining)] set => part = value; }

        /// <summary>
        /// Same signature as the connection detail Insert, so both can be called the same way;
        /// connectors are on by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(Vector2d newdrawingposition, bool addconnectors = true)
        {
            // The part alone, with its margin.
            if (part.PartBound != null)
                InsertDetail(part, part.PartBound, extendLength, newdrawingposition, addconnectors);
        }

        /// <summary>
        /// Puts a detail view of the region (drawing millimetres of the part's drawing, not
        /// shortened) on the main drawing's page, its lower left corner at the position, enlarged
        /// to the largest standard scale that fits half the page, and joins it to the main drawing.
        /// </summary>
        internal static DetailScaleViewDrawing InsertDetail(Part part, PartBound region, double extend, Vector2d newdrawingposition, bool addconnectors)
        {
            var main = part.ParentDrawing;
            double e = extend * DrawingBase.ModelToMilimeter;
            var view = main.ViewInfo;
            Vector3d ToModel(double x, double y) => view.UnProject(new Vector3d(x, y, 0) / DrawingBase.ModelToMilimeter);
            var bound = new HiddenLines.DrawingBound(ToModel(region.Left - e, region.Bottom - e), ToModel(region.Right + e, region.Bottom - e),
                ToModel(region.Right + e, region.Top + e), ToModel(region.Left - e, region.Top + e), Vector3d.Zero, main is AssemblyDrawing a ? a.AssemblyViewType : DrawViewType.Back);
            // Kept as the default region of new detail views.
            DefaultObjects.Set("viewinfo", bound);
            var detail = new DetailScaleViewDrawing(main, bound);
            detail.CalculateDrawing(main.ParentPage?.IsCalculateMultithread);
            var page = main.ParentPage?.Size?.PageAreaSize ?? new Vector2d(400, 277);
            detail.Scale = System.Math.Max(main.Scale, AutomaticPageSizer.FindScale(new DrawingBase[] { detail }, page / 2));
            detail.CalculateDrawing(main.ParentPage?.IsCalculateMultithread);
            detail.AddCadEntities(new CadEntities.DetailView(detail));
            detail.PlaceBeside(main, newdrawingposition, addconnectors ? new DrawingConnectors.DetailConnectors(main, detail) : null);
            return detail;
        }
    }
}
