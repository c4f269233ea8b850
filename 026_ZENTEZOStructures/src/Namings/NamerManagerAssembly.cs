using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// Names a structure's parts and assemblies.
    /// </summary>
    public static class NamerManagerAssembly
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDrawingPart[] ExtractIdrawing_forupdate(StructureBaseElement elements)
        {
            return default(IDrawingPart[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NameStructure(Structure yapı, bool clearallname)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetNameAssemblyElements(IDrawingPart[] element, Structure yap, int startyüzde, int endyüzde)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetNameParts(IDrawingPart[] elements, int startyüzde, int endyüzde)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetNameAssembly(IDrawingPart[] parts, int startyüzde, int endyüzde)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IDrawingPart[] sortaassemblies(IDrawingPart[] parts)
        {
            return default(IDrawingPart[]);
        }
    }
}
