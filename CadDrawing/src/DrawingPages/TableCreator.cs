using CadDrawing.CadEntities;
using System.Linq;
using Drawing.Entities;
using ZENTEZO.Structures;

namespace CadDrawing.DrawingPages
{
    public class TableCreator
    {
        /// <summary>
        /// Static entry point that builds a page's tables for the given type and mode.
        /// </summary>
        public static void CreateTables(DrawingPage page, TableType type, TableMode tablemode, bool isaddmaintable )
        {
            // The material list of the parts drawn: one for the page and all its subpages
            // together, or one on each page that has drawings.
            if (tablemode == TableMode.None)
                return;
            var pages = tablemode == TableMode.CombineTable ? new[] { page } : new[] { page }.Concat(page.GetAllSubPageList()).ToArray();
            foreach (var p in pages)
            {
                if (p.GetAllDrawing().Length == 0)
                    continue;
                foreach (var old in p.Tables.OfType<Tables.MaterialListTable>().ToArray())
                    p.RemoveTables(old);
                var table = new Tables.MaterialListTable(p);
                table.GetSources();
                table.UpdateTable();
                p.Addtables(table);
            }
        }
    }
}
