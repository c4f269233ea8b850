using System.Linq;
using CadDrawing.DrawingPages;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Namings;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Draws the elevation along one grid line: the structure's elements that its vertical plane
    /// cuts, seen square to the plane with the line running to the right.
    /// </summary>
    public class AutomaticArrangementCreator
    {
        private Structure structure;
        private GridLine grid;

        public AutomaticArrangementCreator(Structure structure, GridLine grid) { this.structure = structure; this.grid = grid; }

        public void Create(DrawingPage page, bool isaddsubpage = false)
        {
            var target = page;
            if (isaddsubpage)
            {
                target = new DrawingPage(DrawingType.GeneralArrangement, grid);
                page.AddSubPages(target);
            }
            var right = new Vector3d(grid.Direction, 0);
            var view = new ViewInfo(Vector3d.Cross(Vector3d.ZAxis, right), Vector3d.ZAxis);
            var origin = new Vector3d(grid.FirstPoint, 0);
            AutomaticPageSizer.FitToPage(target, new ArrangementDrawing(structure, structure.Elements.OfType<IDrawingPart>().ToArray(), view, new PlaneD(origin, view.Front), right, Vector3d.ZAxis, origin, grid));
        }
    }
}
