namespace CadDrawing.DrawingPacking
{
    public class Positioner
    {
        public int PageWidth;
        public int PageHeight;
        public Rectangle[] Rectangles;
        private Rectangle pagerectangle;
        public PageSortMode SortMode = new PageSortMode();
        /// <summary>
        /// Clears tagothers on every given rectangle, so tags from an earlier packing run do not
        /// carry over. The array is kept by reference, and a null array throws.
        /// </summary>
        public Positioner(Rectangle[] rectangles , int pagewidth, int pageheight) 
        {
            Rectangles = rectangles;
            foreach (var item in rectangles)
            {
                item.tagothers.Clear();
            }
            PageWidth= pagewidth;
            PageHeight= pageheight;
        }
        // The packer fills rows from the top left: x runs right, y runs down from the page's top.
        int rowx, rowy, rowheight;
        bool FindFreeX(int size, out int position)
        {
            position = rowx;
            return rowx + size <= PageWidth;
        }
        bool FindFreeY(int size, out int position)
        {
            position = rowy + rowheight;
            return position + size <= PageHeight;
        }
        /// <summary>
        /// Places the rectangles that are not fixed, in the sort mode's order; false when one does
        /// not fit on the page (it is then placed below the others anyway).
        /// </summary>
        public bool Calculate()
        {
            rowx = rowy = rowheight = 0;
            pagerectangle = new Rectangle(0, 0, PageWidth, PageHeight);
            var placed = new System.Collections.Generic.List<Rectangle>();
            bool fits = true;
            foreach (var rectangle in Rectangles)
            {
                if (rectangle.IsFixed)
                {
                    placed.Add(rectangle);
                    continue;
                }
                fits &= PlaceRectangle(rectangle, placed.ToArray(), SortMode);
                placed.Add(rectangle);
            }
            return fits;
        }
        bool PlaceRectangle(Rectangle rectangle, Rectangle[] placed, PageSortMode sortmode)
        {
            // Beside the previous one in its row, or (top to bottom, or when the row is full) at
            // the start of a new row below it.
            if (sortmode == PageSortMode.TopToBottom || !FindFreeX(rectangle.Width, out int x))
            {
                FindFreeY(rectangle.Height, out int y);
                rowy = rowheight == 0 ? rowy : y;
                rowx = 0;
                rowheight = 0;
                x = 0;
            }
            rectangle.X = x;
            rectangle.Y = rowy;
            rectangle.IsPositioned = true;
            rowx = x + rectangle.Width;
            rowheight = System.Math.Max(rowheight, rectangle.Height);
            rectangle.IsBigFromPage = !rectangle.Inside(pagerectangle);
            return !rectangle.IsBigFromPage;
        }
    }
}
