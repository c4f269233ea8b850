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




        DrawingPage Copypage(TableMode tablemode, TableType tabletype, DrawingType drawingtype)
        {
            return null;
        }

        public DrawingPage[] CreateMultidrawingPages(TableMode tablemode, TableType tabletype,DrawingType drawingtype)
        {
            foreach (var item in this.Pages)
            {
                // Iterates over a copied list because RemoveSubPages changes the subpage list.
                // Each removed subpage has its ParentPage set back to null.
                item.SubPages.ToList().ForEach(p => item.RemoveSubPages(p));
            }
            return this.Pages;
        }
    }
}
