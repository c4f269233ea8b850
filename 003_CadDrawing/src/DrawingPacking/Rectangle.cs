using CadDrawing.CadEntities;
using CadDrawing.DrawingPages;
using System.Collections.Generic;

namespace CadDrawing.DrawingPacking
{
    /// <summary>
    /// Integer rectangle used by the packer. The parent offset and the two lists tie it to the
    /// rectangles and elements placed with it.
    /// </summary>
    public class Rectangle
    {
        public Rectangle ParentRectangle;
        public int ParentOfsetX, ParentOfsetY;
        public bool Iscalculatable;
        public List<ArrangableElement> tagothers=new List<ArrangableElement>();
        public List<Rectangle> otherrectangles = new List<Rectangle>();
        public int X, Y, Width, Height;
        public bool IsFixed;
        public bool IsBigFromPage;
        /// <summary>
        /// Only use page arragment . when true skip 
        /// </summary>
        internal bool IsPositioned;
        public Rectangle(int x, int y, int width, int height)
        {
           X= x; Y= y; Width= width;Height= height;
        }
        /// <summary>
        /// Private, so outside code must always give position and size; CreateCopy uses it.
        /// </summary>
        private Rectangle()
        {
               
        }
        public void CombineConstraints(ArrangableElement other) 
        {
        }
        public void UpdateContainedRectangles() {; }
        internal void ApplyToPage(DrawingPage page, double scale)
        {

        }
        /// <summary>
        /// Only position and size are copied. Parent, flags and lists start at their defaults, with
        /// new empty lists.
        /// </summary>
        public Rectangle CreateCopy()
        {
            return new Rectangle() { Width=Width,Height=Height,X=X,Y=Y };
        }
        /// <summary>
        /// Null elements are skipped; duplicates are kept.
        /// </summary>
        public void assingtag(ArrangableElement element)
        {
            if(element!=null)
            {
                tagothers.Add(element);
            }
        }
        #region Intersect Methodları
        public bool Intersects(Rectangle otherbound,out int movex,out int movey) { movex=default;movey=default;return true; }
        public bool Inside(Rectangle otherbound) { return true; }
        public bool InsideLeftTop(Rectangle otherbound) {return true; }
        public int Bottom { get; }
        public int Right { get; }
        #endregion
        public static Rectangle Combine( Rectangle[] combinerects )
        {
            return default;
        }
    }
}
