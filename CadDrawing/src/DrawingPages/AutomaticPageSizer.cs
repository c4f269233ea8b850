using System.Linq;
using ZENTEZO.SolidL;

namespace CadDrawing.DrawingPages
{
    public class AutomaticPageSizer
    {
        DrawingPage page;
        PageType maxpagesize;

        /// <summary>
        /// When no maximum is given, the page is limited to A1.
        /// </summary>
        public AutomaticPageSizer(DrawingPage page, PageType maxpagesize = PageType.A1)
        {
            this.Page = page;
            this.MaxPageSize = maxpagesize;
          
        }

        public DrawingPage Page { get => page; set => page = value; }
        public PageType MaxPageSize { get => maxpagesize; set => maxpagesize = value; }

        public void Calculate()
        {
            var pagesize = this.Page.Size.PageAreaSize;
            // The drawings and tables of the page count towards the needed area.
            var drawings = this.Page.PageElements;
            double width = drawings.Sum(d => d.Width + Page.PagePadding.GetTotalHorizontalOfset());
            double height = drawings.Length == 0 ? 0 : drawings.Max(d => d.Height + Page.PagePadding.GetTotalVerticalOfset());
            foreach (var table in Page.Tables)
            {
                width = System.Math.Max(width, table.GetWidth() * Tables.Table.TableScale);
                height += table.GetHeight() * Tables.Table.TableScale;
            }
            CalculateMaxHeight();
            boundwidth = width + Page.PageMargin.GetTotalHorizontalOfset() + Page.Size.rightoffset;
            boundheight = System.Math.Max(height, maxheight) + Page.PageMargin.GetTotalVerticalOfset() + Page.Size.Bottomoffset;
            ResizePage();
        }
        double boundwidth, boundheight, maxheight;

        /// <summary>
        /// The views drawn at the largest standard scale at which they fit the page together, and
        /// put on it.
        /// </summary>
        public static void FitToPage(DrawingPage target, params DrawingBase[] views)
        {
            foreach (var view in views)
                view.CalculateDrawing(target.IsCalculateMultithread);
            float scale = FindScale(views, target.Size.PageAreaSize);
            foreach (var view in views)
            {
                view.Scale = scale;
                view.CalculateDrawing(target.IsCalculateMultithread);
            }
            target.AddDrawings(views);
        }

        /// <summary>
        /// The largest standard scale (1:1, 1:2, 1:5, 1:10 ...) at which the drawings side by side
        /// fit in the page area: their height within it, their widths together within it.
        /// </summary>
        public static float FindScale(DrawingBase[] drawings, ZENTEZO.Graphics.Vector2d pagearea)
        {
            int[] denominators = { 1, 2, 5, 10, 15, 20, 25, 50, 75, 100, 200 };
            foreach (var d in denominators)
            {
                double width = drawings.Sum(x => (x.maxx - x.minx) / d) + 30 * drawings.Length;
                double height = drawings.Max(x => (x.maxy - x.miny) / d) + 60;
                if (width <= pagearea.x * 0.9 && height <= pagearea.y * 0.6)
                    return 1f / d;
            }
            return 1f / denominators[denominators.Length - 1];
        }
        void CalculateMaxHeight()
        {
            // The tallest single drawing.
            var drawings = Page.PageElements;
            maxheight = drawings.Length == 0 ? 0 : drawings.Max(d => d.Height);
        }
        void ResizePage()
        {
            // The smallest sheet up to the largest allowed that holds the page's contents.
            Page.Size.PageType = PageSize.FindPageType(boundwidth, boundheight, MaxPageSize);
        }
    }
}
