using System.Collections.Generic;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// An object that loads and springs can be assigned to (every <see cref="AssignableElement"/>).
    /// </summary>
    public interface IAssignable
    {
        /// <summary>
        /// Takes a load or a spring onto this object.
        /// </summary>
        void Assign(object item);

        /// <summary>
        /// True when the spring is held by this object.
        /// </summary>
        bool Contains(object item);

        /// <summary>
        /// Drops a load or a spring from this object.
        /// </summary>
        void Forget(object item);
    }

    public static class AssignableExtensions
    {
        /// <summary>
        /// Assigns the same load or spring to every object of the list.
        /// </summary>
        public static void AssignToItem(this IEnumerable<IAssignable> items, object item)
        {
            foreach (var element in items)
            {
                element.Assign(item);
            }
        }
    }
}
