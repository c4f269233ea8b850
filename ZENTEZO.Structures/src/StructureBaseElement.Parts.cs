using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures
{
    // Members of StructureBaseElement that the structure groups use.
    public abstract partial class StructureBaseElement
    {
        /// <summary>
        /// The parts the element is made of (itself for a single element, its elements for a group),
        /// compared one by one when two elements are matched.
        /// </summary>
        public virtual StructureBaseElement[] Gets => new[] { this };
    }

    public static class StructureBaseElementExtensions
    {
        /// <summary>
        /// Whether the parts contain one that matches (null when there are no parts to compare).
        /// </summary>
        public static bool? IsParalelContain(this IEnumerable<StructureBaseElement> parts, Func<StructureBaseElement, bool?> match)
        {
            var list = parts?.ToArray();
            if (list == null || list.Length == 0)
                return null;
            return list.Any(p => match(p) == true);
        }
    }
}
