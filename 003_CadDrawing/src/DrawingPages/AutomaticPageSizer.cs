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
            // Sector views, 3D sector views, BOM tables and profile lists are left out of the size
            // measure. Only the other drawings count towards the needed area.
            var boundsize = this.Page.GetAllDrawing().Where(i=>(!(i is SectorView||i is SectorView3D||i is BOMTable||i is ProfileList))). GetTotalSize();
            


        }
        void CalculateMaxHeight()
        {
            CadEntities.CadHelpers.GetMaxHeight();
        }
        void ResizePage()
        {
            
        }
    }
}
