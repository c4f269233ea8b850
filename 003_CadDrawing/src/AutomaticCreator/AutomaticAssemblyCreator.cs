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
        }

        public DrawingAssembly Assembly { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// isaddsubpage defaults to false, so callers that omit it get the main-page behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(DrawingPage page, bool isaddsubpage = false) { }
    }
}
