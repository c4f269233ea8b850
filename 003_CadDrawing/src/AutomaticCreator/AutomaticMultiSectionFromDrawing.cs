using CadDrawing.Levels;
using CadDrawing.Parts;
using System.Runtime;
using ZENTEZO.Structures.Namings;

using System.Runtime.CompilerServices;

using STA.Gadgets;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Material;
using ZENTEZO.Structures.Parts;

using CadDrawing.DrawingVariables;
using CadDrawing.DrawingParts;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Adds section views for an existing drawing; unlike the other creators it keeps no state and
    /// takes the drawing per call.
    /// </summary>
    public class AutomaticMultiSectionFromDrawing
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(DrawingBase drawing) { }
    }
}
