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
    }
}
