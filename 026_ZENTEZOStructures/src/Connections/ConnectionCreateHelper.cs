using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace ZENTEZO.Structures.Connections
{
    /// <summary>
    /// Static helpers that test whether a joint being created matches joints that already exist.
    /// </summary>
    public static class ConnectionCreateHelper
    {
        /// <summary>
        /// Önceden oluşturulmuş olan birleşimler arasında , yapılmak istenen bağdaşım yapılmış mı diye kontrol yapar
        /// </summary>
        /// <param name="newconnection">yeni bağdaşım </param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsExistSameConnectionFull(DetailBase newconnection)
        {
            // As written, this always returns false, so every new detail is treated as having no
            // existing match.
            return false;
        }

        /// <summary>
        /// Takes the structural members, their dependent elements and the detail type; as written,
        /// it always reports no match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsExistSameConnection_fast(ZENTEZO.Structures.StructureElements.StructureElement[] connectionelements, ConnectionElement[] dependedelments, Type tip)
        {
            return false;
        }

        /// <summary>
        /// The optional detail is the one left out of the comparison, so a detail can be tested
        /// without matching itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool fastcontrolinner(Type testconenctiontype, ZENTEZO.Structures.StructureElements.StructureElement[] connectionelements, ConnectionElement[] dependedlements,DetailBase exceptconenction=null)
        {
            return false;
        }

        /// <summary>
        /// Always returns true for any pair of types, including null ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool oneintersectconnection(Type tip, Type tip2)
        {
            return true;

        }
        /// <summary>
        /// Returns the first value of IntersectionType for any inputs, even empty or null lists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static IntersectionType testequals<T>(List<T> elements1, T[] elements2)
        {
            return default(IntersectionType);
        }

        /// <summary>
        /// The connection families the "create connection" command offers: the non-abstract
        /// details with a parameterless constructor that show themselves in the menu.
        /// </summary>
        public static Type[] GetMenuConnectionTypes()
        {
            Type[] types;
            try { types = typeof(DetailBase).Assembly.GetTypes(); }
            // The types that load where a library some others use is missing (WPF under Mono).
            catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            return types.Where(t => typeof(DetailBase).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null && ((DetailBase)Activator.CreateInstance(t)).IsVisibleForMenü()).ToArray();
        }

        /// <summary>
        /// A connection of the family made on the elements, taken in order one for each of its
        /// construction parameters; null when the family cannot be made on them.
        /// </summary>
        public static DetailBase CreateWithElements(Type type, Structure structure, ZENTEZO.Structures.StructureElements.StructureElement[] elements)
        {
            var detail = (DetailBase)Activator.CreateInstance(type);
            detail.Structure = structure;
            var parameters = detail.GetConstructorparameter() ?? new ConnectionCreaterParameterBase[0];
            var i = 0;
            foreach (var parameter in parameters.OfType<ConnectionCreaterParameterElement>())
                parameter.SelectedElements = i < elements.Length ? new[] { elements[i++] } : new ZENTEZO.Structures.StructureElements.StructureElement[0];
            return detail.CreateWithConcturcutionparameters(parameters) ? detail : null;
        }

    }
}
