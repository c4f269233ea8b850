using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Namings;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using CadDrawing.AutoDimensions;
using CadDrawing.DrawingPages;
using CadDrawing.DrawingParts;
using CadDrawing.HiddenLines;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Builds the drawing for one DrawingAssembly, with PartDrawingOption deciding how part details
    /// are added.
    /// </summary>
    public class AutomaticAssemblyCreator
    {
        public PartDetailAddingOption PartDrawingOption;

        /// <summary>
        /// NoInlining keeps this member from being inlined by the JIT, so it always appears as its
        /// own frame in stack traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticAssemblyCreator(DrawingAssembly assembly, PartDetailAddingOption partdrawingoption)
        {
            Assembly = assembly;
            PartDrawingOption = partdrawingoption;
        }

        public DrawingAssembly Assembly { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// isaddsubpage defaults to false, so callers that omit it get the main-page behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(DrawingPage page, bool isaddsubpage = false)
        {
            // The assembly seen from the front (along its UCS z) and from above, at one scale, on
            // the page or on a subpage of it; then a drawing of each of its parts the option asks
            // for, each on a subpage.
            var target = page;
            if (isaddsubpage)
            {
                target = new DrawingPage(DrawingType.Assembly, Assembly);
                page.AddSubPages(target);
            }
            var views = new[] { new AssemblyDrawing(Assembly, DrawViewType.Back), new AssemblyDrawing(Assembly, DrawViewType.Top) };
            AutomaticPageSizer.FitToPage(target, views);
            if (PartDrawingOption == PartDetailAddingOption.None)
                return;
            foreach (var part in Assembly.Parts.GroupBy(p => p.Naming?.PartName ?? (object)p).Select(g => g.First()))
            {
                if (PartDrawingOption == PartDetailAddingOption.OnlyPlate && !(part is ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate))
                    continue;
                new AutomaticPartCreator(part).Create(target, true);
            }
        }
    }
}
