/*
 * Static helpers over structure elements and static load cases; each method returns null whatever
 * it is given, so a caller must expect a null array or case back.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;


namespace ZENTEZO.Structures.Loads
{
    public static class Helper
    {
        /// <summary>
        /// default for an array return type is null, the same result the two methods below give
        /// with their explicit null returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FiniteElement[] ExtractElemenets(StructureElement[] elements)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LoadCaseStatic[] ChangeElementLoadCase(LoadCaseStatic[] allcases, StructureElement[] elements)
        {
            return null;

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LoadCaseStatic findloadcase(LoadCaseStatic[] all, LoadCaseStatic oldcase)
        {
            return null;
        }

    }
}
