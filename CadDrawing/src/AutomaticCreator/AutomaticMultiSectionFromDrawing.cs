using System.Linq;
using System.Runtime;
using ZENTEZO.Structures.Namings;

using System.Runtime.CompilerServices;

using ZENTEZO.Structures;

using CadDrawing.DrawingParts;
using CadDrawing.DrawingPages;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Adds section views for an existing drawing; unlike the other creators it keeps no state and
    /// takes the drawing per call.
    /// </summary>
    public class AutomaticMultiSectionFromDrawing
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(DrawingBase drawing)
        {
            // A section across each frame and plate of the drawing (one for parts of one mark),
            // in a row to the right of the drawing on its page; none where a section already cuts
            // nor of a part a section of another view on the page cuts;
            // then the sections are named in order.
            var made = drawing.Connectors.Where(c => c.ParentDrawing == drawing).Select(c => c.TargetDrawing).OfType<SectionViewDrawing>().ToList();
            var cut = (drawing.ParentPage?.PageElements ?? new PageElement[0]).OfType<SectionViewDrawing>().Where(s => s.MainDrawing != drawing).SelectMany(s => s.drawingparts).Select(p => p.ParentObject).ToList();
            var position = new ZENTEZO.Graphics.Vector2d(drawing.Origin.x + drawing.Width + 10, drawing.Origin.y);
            foreach (var part in drawing.drawingparts.Where(p => (p is PartFrameBase || p is PlatePart) && !cut.Contains(p.ParentObject)).GroupBy(p => p.Drawingpart?.Naming?.PartName ?? (object)p).Select(g => g.First()).ToArray())
            {
                var section = new AutomaticSectionCreator(part).Insert(position, true, made.ToArray());
                if (section == null)
                    continue;
                made.Add(section);
                position = new ZENTEZO.Graphics.Vector2d(section.Origin.x + section.Width + 10, position.y);
            }
            DrawingConnectors.NamingManager.AutoSetNames(drawing);
        }
    }
}
