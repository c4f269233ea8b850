using System;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Reflection helpers the model code calls on System.Type.
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// True when the type has a public property of that name.
        /// </summary>
        public static bool HasPropertyFromName(this Type type, string name)
        {
            return type.GetProperty(name) != null;
        }

        /// <summary>
        /// A new instance of the type made with its parameterless constructor, as T.
        /// </summary>
        public static T CreateNewInstance<T>(this Type type) where T : class
        {
            return Activator.CreateInstance(type) as T;
        }

        /// <summary>
        /// The sequence has an element.
        /// </summary>
        public static bool HasAny<T>(this System.Collections.Generic.IEnumerable<T> items)
        {
            return items != null && System.Linq.Enumerable.Any(items);
        }

        /// <summary>
        /// The name of the type's public property of that name (matched without regard to case),
        /// or null when it has none.
        /// </summary>
        public static string GetPropertyOfType(this Type type, string name)
        {
            if (name == null) return null;
            return type.GetProperty(name)?.Name
                ?? type.GetProperty(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase)?.Name;
        }
    }
}
