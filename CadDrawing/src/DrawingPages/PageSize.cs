using Drawing.Entities;
using ZENTEZO.Structures;

namespace CadDrawing.DrawingPages
{
    /// <summary>
    /// Page size in whole millimetres; the meter properties divide by 1000, so 594 gives 0.594.
    /// </summary>
    public class PageSize 
    {
        internal int width;
        internal int height;
        private bool isautosize = true;
        internal PageType pagetype;
        private DrawingPage parentpage;
        /// <summary>
        /// The space kept free at the right and bottom of the page (millimetres).
        /// </summary>
        internal int rightoffset = 10;
        internal int Bottomoffset = 10;
        /// <summary>
        /// The standard sheet sizes (short side, long side), in millimetres, A0 to A4.
        /// </summary>
        static readonly int[][] sheetsizes = { new[] { 841, 1189 }, new[] { 594, 841 }, new[] { 420, 594 }, new[] { 297, 420 }, new[] { 210, 297 } };
        /// <summary>
        /// The area inside the free right and bottom spaces (width, height).
        /// </summary>
        public ZENTEZO.Graphics.Vector2d PageAreaSize => new ZENTEZO.Graphics.Vector2d(Width - rightoffset, Height - Bottomoffset);
        public PageSize(PageType type)
        {
            pagetype = type;
        }
        /// <summary>
        /// Copies the sizes, the auto flag and the page type but not ParentPage, so the copy is not
        /// attached to any page.
        /// </summary>
        public PageSize CreateCopy()
        {
            PageSize size = new PageSize(pagetype);
            size.width = width;
            size.height = height;
            size.isautosize = isautosize;
            return size;
        }
        /// <summary>
        /// Reads the stored fields, not Width/Height, so it ignores auto size. For example, 594 x
        /// 841 gives 499554. The int product can overflow for very large values.
        /// </summary>
        public int GetArea()
        {
            return width * height;
        }

        public DrawingPage ParentPage { get => parentpage; set => parentpage = value; }
        
        /// <summary>
        /// Leaves isautosize true, so Width and Height still return the auto values until
        /// IsAutoSize is set to false.
        /// </summary>
        public PageSize(int width,int height,DrawingPage page)
        {
            this.width = width;
            this.height = height;
            this.ParentPage = page;
        }
        #region Properties of pagesize
        public float WidthMeter { get => (float)width / 1000.0f; }
        public float HeightMeter { get => (float)height / 1000.0f; }
        /// <summary>
        /// While auto size is on, the getter ignores the stored value. The setter still stores it,
        /// and it is returned once auto size is off.
        /// </summary>
        public int Width
        {
            get
            {
                if (isautosize)
                {
                    return AutoCalculateWidth();
                }
                return width;
            }
            set
            {
                width = value;
            }
        }
        public int Height
        {
            get
            {
                if (isautosize)
                {
                    return AutoCalculateHeight();
                }

                return height;
            }
            set
            {
                height = value;
            }
        }
        public bool IsAutoSize { get => isautosize; set => isautosize=value; }
        #endregion

        #region Auto sizeing things
        int AutoCalculateWidth()
        {
            // The width of the page type's sheet; a custom page keeps its own.
            return pagetype == PageType.Custom ? width : sheetsizes[(int)pagetype][0];
        }
        int AutoCalculateHeight()
        {
            return pagetype == PageType.Custom ? height : sheetsizes[(int)pagetype][1];
        }
        void AutoSize()
        {
            width = AutoCalculateWidth();
            height = AutoCalculateHeight();
        }

        /// <summary>
        /// The smallest sheet, no larger than maxtype, that holds width by height; maxtype itself
        /// when none does.
        /// </summary>
        public static PageType FindPageType(double width, double height, PageType maxtype)
        {
            for (int i = sheetsizes.Length - 1; i >= (int)maxtype; i--)
            {
                var s = sheetsizes[i];
                if (width <= s[0] && height <= s[1])
                    return (PageType)i;
            }
            return maxtype;
        }
        public PageType PageType { get =>pagetype; set { pagetype = value; AutoSize();
            } 
        }
        #endregion
        public override string ToString()
        {
            return PageType.ToString();
        }
    }
}
