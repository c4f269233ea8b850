using FeMesher;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// Groups connected drawing parts into assemblies.
    /// </summary>
    public class AssemblyManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateAssembly(IDrawingPart[] parts, int startyüzde = 0, int endyüzde = 100)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateDeletePartAssembly(IDrawingPart[] parts)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DrawingAssembly UpdateAssemblyinner(IDrawingPart part)
        {
            return default(DrawingAssembly);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool createnewasembly(IDrawingPart[] drawparts)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IDrawingPart[] GetConnectedpartssimple(IDrawingPart part)
        {
            return default(IDrawingPart[]);
        }
    }
}
