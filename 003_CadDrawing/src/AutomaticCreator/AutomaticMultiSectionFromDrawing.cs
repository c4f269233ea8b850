using System.Runtime;
using ZENTEZO.Structures.Namings;

using System.Runtime.CompilerServices;

using ZENTEZO.Structures;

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
