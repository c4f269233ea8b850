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
            return 594;
        }
        int AutoCalculateHeight()
        {
            return 841;
        }
        void AutoSize()
        {

        }
        public PageType PageType { get =>pagetype; set { pagetype = value; 
            } 
        }
        #endregion
        public override string ToString()
        {
            return PageType.Name;
        }
    }
}
