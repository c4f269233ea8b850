using System.Linq;
namespace ZENTEZO.Structures
{
    public abstract partial class StructureBaseElement
    {
        /// <summary>
        /// This element as T, or null when it is not one.
        /// </summary>
        public T As<T>() where T : class
        {
            return this as T;
        }

        /// <summary>
        /// The elements given, one by one or in collections, as one list (nulls and what is not
        /// an element left out).
        /// </summary>
        public static StructureBaseElement[] ToArray(params object[] parts)
        {
            return parts.SelectMany(p => p is System.Collections.IEnumerable list ? list.Cast<object>() : new[] { p }).OfType<StructureBaseElement>().ToArray();
        }
    }
}
