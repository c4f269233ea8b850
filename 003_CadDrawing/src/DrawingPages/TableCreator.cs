using CadDrawing.CadEntities;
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

        }
    }
}
