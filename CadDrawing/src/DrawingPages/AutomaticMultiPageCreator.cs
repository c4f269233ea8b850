using System.Linq;
using CadDrawing.CadEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures;
namespace CadDrawing.DrawingPages
{
    public class AutomaticMultiPageCreator
    {
       public PageSize MaxPageSize;
        /// <summary>
        /// after adding this subpages to parend drawings are selfcontrolled but also layout
        /// </summary>
       public DrawingPage[] Pages;

         public string Caption;

        public AutomaticMultiPageCreator(PageSize maxpagesize, DrawingPage[] pages, string caption)
        {
            MaxPageSize = maxpagesize;
            this.Pages = pages;
            this.Caption = caption;
        }




        /// <summary>
        /// A new empty page of the creator's caption and largest size, for drawings that do not
        /// fit on the page before it.
        /// </summary>
        DrawingPage Copypage(TableMode tablemode, TableType tabletype, DrawingType drawingtype)
        {
            var page = new DrawingPage(drawingtype, Caption) { Size = MaxPageSize.CreateCopy() };
            page.Size.ParentPage = page;
            return page;
        }

        public DrawingPage[] CreateMultidrawingPages(TableMode tablemode, TableType tabletype,DrawingType drawingtype)
        {
            var result = new System.Collections.Generic.List<DrawingPage>();
            foreach (var item in this.Pages)
            {
                // Iterates over a copied list because RemoveSubPages changes the subpage list.
                // Each removed subpage has its ParentPage set back to null.
                var subpages = item.GetAllSubPageList();
                item.SubPages.ToList().ForEach(p => item.RemoveSubPages(p));
                foreach (var sub in subpages)
                    sub.SubPages.ToList().ForEach(p => sub.RemoveSubPages(p));
                // The page and each of its subpages become pages of their own.
                result.Add(item);
                result.AddRange(subpages.Where(p => p.PageElements.Length > 0));
            }
            // Drawings that do not fit on the largest page go on a page of their own.
            for (int i = 0; i < result.Count; i++)
            {
                var page = result[i];
                var drawings = page.PageElements;
                if (drawings.Length < 2 || drawings.Sum(d => d.Width) <= MaxPageSize.PageAreaSize.x)
                    continue;
                var next = Copypage(tablemode, tabletype, drawingtype);
                page.RemoveDrawings(drawings.Last());
                next.AddDrawings(drawings.Last());
                result.Insert(i + 1, next);
            }
            for (int i = 0; i < result.Count; i++)
            {
                var page = result[i];
                page.Number = i + 1;
                TableCreator.CreateTables(page, tabletype, tablemode, false);
                new AutomaticPageSizer(page, MaxPageSize.PageType).Calculate();
                page.AutoArrangeDrawings();
            }
            this.Pages = result.ToArray();
            return this.Pages;
        }
    }
}
