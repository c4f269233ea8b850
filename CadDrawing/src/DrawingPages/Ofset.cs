/*
 * Holds four integer distances around a page's edges; DrawingPage uses it for its margin and
 * padding, and the totals give the width and height they take up.
 */
using ZENTEZO.Structures;

namespace CadDrawing.DrawingPages
{
    public class Ofset
    {
        int top;
        int bottom;
        int right;
        int left;
        /// <summary>
        /// Default constructor
        /// </summary>
        public Ofset()
        {
            Top = 0;
            Bottom = 0;
            Right = 0;
            Left = 0;
        }
        /// <summary>
        /// Sets the same distance on all four sides; DrawingPage uses 10 for its margin and 5 for
        /// its padding.
        /// </summary>
        public Ofset(int all)
        {
            Top = all;
            Bottom = all;
            Right = all;
            Left = all;
        }
        public int Top { get => top; set => top = value; }
        public int Bottom { get => bottom; set => bottom = value; }
        public int Right { get => right; set => right = value; }
        public int Left { get => left; set => left = value; }

        /// <summary>
        /// A padding of 5 gives 10, which is added to each drawing's width when packing and sizing.
        /// </summary>
        public int GetTotalHorizontalOfset()
        {
            return Left + Right;
        }
        public int  GetTotalVerticalOfset() { 
            return Top +Bottom ;
        }
    }
}
