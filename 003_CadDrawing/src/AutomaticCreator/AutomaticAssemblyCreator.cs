using STA.Connections;
using STA.Gadgets;
using STA.Geometries;
using STA.Plates;
using ZENTEZO.Structures.Material;
using System.Runtime;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Namings;

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using STA.Helpers;
using STA;
using CadDrawing.AutoDimensions;
using CadDrawing.Bolts;
using CadDrawing.DrawingPages;
using CadDrawing.DrawingParts;
using CadDrawing.DrawingVariables;
using CadDrawing.Elements;
using CadDrawing.Geometries;
using CadDrawing.HiddenLines;
using CadDrawing.SectionViewNamespace;
using CadDrawing.ColorClasses;
using CadDrawing.MarkViewAssignPartDialog;
using CadDrawing.Elements.DrawingPartMarks;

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
