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
            return fastcontrolinner(newconnection.GetType(), newconnection.ConnectionStructureElements, newconnection.GetDependedConnectionElements(), newconnection);
        }

        /// <summary>
        /// Takes the structural members, their dependent elements and the detail type: true where
        /// a joint of that type is already made on the same members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsExistSameConnection_fast(ZENTEZO.Structures.StructureElements.StructureElement[] connectionelements, ConnectionElement[] dependedelments, Type tip)
        {
            return fastcontrolinner(tip, connectionelements, dependedelments);
        }

        /// <summary>
        /// The optional detail is the one left out of the comparison, so a detail can be tested
        /// without matching itself. The joints looked at are those of the members that stand in
        /// their model: one of the type joining the same members with the same dependent elements
        /// is a match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool fastcontrolinner(Type testconenctiontype, ZENTEZO.Structures.StructureElements.StructureElement[] connectionelements, ConnectionElement[] dependedlements,DetailBase exceptconenction=null)
        {
            return connectionelements.SelectMany(x => x.StructureElementDetails).Distinct()
                .Where(x => x != exceptconenction && x.Structure != null && x.Structure.Connections.Contains(x))
                .Any(x => oneintersectconnection(testconenctiontype, x.GetType())
                    && testequals(x.ConnectionStructureElements.ToList(), connectionelements) == IntersectionType.Equal
                    && testequals(x.GetDependedConnectionElements().ToList(), dependedlements) == IntersectionType.Equal);
        }

        /// <summary>
        /// True where the two types stand for one joint: the same type, or one of the other's family.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool oneintersectconnection(Type tip, Type tip2)
        {
            return tip != null && tip2 != null && (tip.IsAssignableFrom(tip2) || tip2.IsAssignableFrom(tip));

        }
        /// <summary>
        /// How the two lists meet, taken as sets: the same items, some in common, or none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static IntersectionType testequals<T>(List<T> elements1, T[] elements2)
        {
            if (elements1.Distinct().Count() == elements2.Distinct().Count() && elements1.All(elements2.Contains))
                return IntersectionType.Equal;
            return elements1.Any(elements2.Contains) ? IntersectionType.Intersect : IntersectionType.None;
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
        /// A connection of the family made on the elements as the auto-connection creaters make it:
        /// by its CreateConnection (a detail's CreateDetail) on members that takes the most of the
        /// elements in order. Where
        /// it has none or that makes nothing, the elements go in order one to each of its
        /// construction parameters. Null when the family cannot be made on them or comes out
        /// empty (as the creaters drop it).
        /// </summary>
        public static DetailBase CreateWithElements(Type type, Structure structure, ZENTEZO.Structures.StructureElements.StructureElement[] elements)
        {
            var detail = (DetailBase)Activator.CreateInstance(type);
            detail.Structure = structure;
            // A column base on its columns alone stands where FoundationConnectionCreater stands
            // it: on the footing under them, else on a concrete block.
            if ((detail is Foundations.ConnectionCFBase || detail is Foundations.ConnectionCFCircleBase) && !elements.OfType<StructureElements.Foundation.IAncharableObject>().Any())
            {
                var creater = new AutoConnections.FoundationConnectionCreater { ConnectionTypeFoundation = new ConnectionTypeLinker(type, new[] { type }, null) };
                creater.CreateDetails(structure, elements, false, false);
                return creater.Details.FirstOrDefault();
            }
            // A brace joining two frames takes the first two as its main frames, the other families
            // one; of the makings taking as many members, the one taking most as its first ones.
            var mains = detail is Brace.BraceConnectionTwoFrame || detail is Brace.BraceConnectionTwoFramePipe ? 2 : 1;
            var making = type.GetMethods().Where(m => (m.Name == "CreateConnection" || m.Name == "CreateDetail") && !m.IsStatic).Select(m => (method: m, arguments: TakeInOrder(m.GetParameters(), elements, mains)))
                .Where(m => m.arguments != null).OrderByDescending(m => m.arguments.Sum(a => a is Array array ? array.Length : 1)).ThenByDescending(m => m.arguments.FirstOrDefault() is Array first ? first.Length : 1).FirstOrDefault();
            if (making.method != null)
            {
                // A column base takes its defaults first, as FoundationConnectionCreater makes it.
                if (detail is Foundations.ConnectionCFBase || detail is Foundations.ConnectionCFCircleBase)
                    detail.SetDefaults();
                making.method.Invoke(detail, making.arguments);
                if (AutoConnections.AutoConnectionCreaterBase.RemoveEmtyConnection(new[] { detail }).Length > 0)
                    return detail;
            }
            var parameters = detail.GetConstructorparameter() ?? new ConnectionCreaterParameterBase[0];
            var i = 0;
            foreach (var parameter in parameters.OfType<ConnectionCreaterParameterElement>())
                parameter.SelectedElements = i < elements.Length ? new[] { elements[i++] } : new ZENTEZO.Structures.StructureElements.StructureElement[0];
            return detail.CreateWithConcturcutionparameters(parameters) && AutoConnections.AutoConnectionCreaterBase.RemoveEmtyConnection(new[] { detail }).Length > 0 ? detail : null;
        }

        /// <summary>
        /// The elements, in order, as the arguments of a making on members: one to each member
        /// parameter, an array parameter taking one (the family's main frames, mains, where the
        /// later parameters still get one each; the last taking all that are left), an
        /// optional other parameter its default; null
        /// where a parameter is no member or an element does not fit its parameter.
        /// </summary>
        static object[] TakeInOrder(System.Reflection.ParameterInfo[] parameters, ZENTEZO.Structures.StructureElements.StructureElement[] elements, int mains = 1)
        {
            var arguments = new object[parameters.Length];
            var i = 0;
            for (var p = 0; p < parameters.Length; p++)
            {
                var type = parameters[p].ParameterType;
                var item = type.IsArray ? type.GetElementType() : type;
                if (parameters[p].IsOptional && !typeof(ZENTEZO.Structures.StructureElements.StructureElement).IsAssignableFrom(item))
                {
                    arguments[p] = parameters[p].DefaultValue;
                    continue;
                }
                if (!typeof(ZENTEZO.Structures.StructureElements.StructureElement).IsAssignableFrom(item) && !item.IsInterface)
                    return null;
                var count = !type.IsArray ? 1 : p == parameters.Length - 1 ? elements.Skip(i).TakeWhile(item.IsInstanceOfType).Count() : System.Math.Max(1, System.Math.Min(mains, elements.Length - i - (parameters.Length - 1 - p)));
                var taken = elements.Skip(i).Take(count).ToArray();
                if (taken.Length < count || !taken.All(item.IsInstanceOfType))
                    return null;
                if (type.IsArray)
                {
                    var array = Array.CreateInstance(item, count);
                    Array.Copy(taken, array, count);
                    arguments[p] = array;
                }
                else
                    arguments[p] = taken[0];
                i += count;
            }
            return arguments;
        }

    }
}
