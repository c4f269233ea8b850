using CadDrawing.CadEntities;
using CadDrawing.DrawingPages;
using System.Collections.Generic;
using System.Linq;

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
        /// <summary>
        /// Takes the other element's rectangle into this one's combined rectangles.
        /// </summary>
        public void CombineConstraints(ArrangableElement other)
        {
            if (other?.rectangle == null)
                return;
            assingtag(other);
            otherrectangles.Add(other.rectangle);
            other.rectangle.ParentRectangle = this;
        }
        /// <summary>
        /// Moves the combined rectangles with this one, keeping their offsets.
        /// </summary>
        public void UpdateContainedRectangles()
        {
            foreach (var r in otherrectangles)
            {
                r.X = X + r.ParentOfsetX;
                r.Y = Y + r.ParentOfsetY;
                r.UpdateContainedRectangles();
            }
        }
        /// <summary>
        /// Puts the tagged drawings at this rectangle's place on the page (y runs down from the
        /// page's top; scale is page millimetres per rectangle unit).
        /// </summary>
        internal void ApplyToPage(DrawingPage page, double scale)
        {
            foreach (var element in tagothers.OfType<PageElement>())
                element.OfsetToPage = new ZENTEZO.Graphics.Vector2d(X * scale, page.Size.Height - (Y + Height) * scale) - new ZENTEZO.Graphics.Vector2d(element.minx, element.miny) * element.Scale;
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
        /// <summary>
        /// Whether the two overlap, and how far this one must move (right, down) to clear it.
        /// </summary>
        public bool Intersects(Rectangle otherbound,out int movex,out int movey)
        {
            movex = otherbound.Right - X;
            movey = otherbound.Bottom - Y;
            return X < otherbound.Right && otherbound.X < Right && Y < otherbound.Bottom && otherbound.Y < Bottom;
        }
        public bool Inside(Rectangle otherbound) { return X >= otherbound.X && Y >= otherbound.Y && Right <= otherbound.Right && Bottom <= otherbound.Bottom; }
        public bool InsideLeftTop(Rectangle otherbound) {return X >= otherbound.X && Y >= otherbound.Y; }
        public int Bottom { get => Y + Height; }
        public int Right { get => X + Width; }
        #endregion
        public static Rectangle Combine( Rectangle[] combinerects )
        {
            // The rectangle holding them all.
            int x = combinerects.Min(r => r.X), y = combinerects.Min(r => r.Y);
            return new Rectangle(x, y, combinerects.Max(r => r.Right) - x, combinerects.Max(r => r.Bottom) - y);
        }
    }
}
