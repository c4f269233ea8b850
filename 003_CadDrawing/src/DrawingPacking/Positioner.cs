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
        bool FindFreeX(int size, out int position) { position=default;return true; }
        bool FindFreeY(int size, out int position) { position=default;return true; }
        public bool Calculate() { return true; }
        bool PlaceRectangle(Rectangle rectangle, Rectangle[] placed, PageSortMode sortmode) { return true; }
    }
}
