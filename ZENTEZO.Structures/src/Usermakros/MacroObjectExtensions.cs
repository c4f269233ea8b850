using System;
using System.Globalization;
using System.Linq;

namespace ZENTEZO.Structures.Usermakros
{
    /// <summary>
    /// Reading and writing the properties user parameters are bound to, and the objects they affect.
    /// </summary>
    public static class MacroObjectExtensions
    {
        /// <summary>
        /// The first object, or null when there is none.
        /// </summary>
        public static object GetFirst(this object[] objects)
        {
            return objects != null && objects.Length > 0 ? objects[0] : null;
        }

        /// <summary>
        /// The objects with, for each model element, the elements that depend on it.
        /// </summary>
        public static object[] ExtendObjects(this object[] objects)
        {
            if (objects == null) return new object[0];
            var dependents = objects.OfType<StructureElements.StructureElement>().SelectMany(d => d.GetConnectedElementsAll());
            return objects.Concat(dependents).Distinct().ToArray();
        }

        /// <summary>
        /// The two object sets share an object.
        /// </summary>
        public static bool ObjectsDependted(this object[] objects, object[] others)
        {
            return objects != null && others != null && objects.Intersect(others).Any();
        }

        /// <summary>
        /// The value of the object's property of that name.
        /// </summary>
        public static object GetPropertyValue(this object obj, string propertyname)
        {
            return obj?.GetType().GetProperty(propertyname)?.GetValue(obj, null);
        }

        /// <summary>
        /// Sets the object's property, the value turned into the property's type as the current
        /// culture reads it (a text "2,5" in a Turkish session is 2.5).
        /// </summary>
        public static void SetPropertyValueWithLocalization(this object obj, string propertyname, object value)
        {
            var info = obj?.GetType().GetProperty(propertyname);
            if (info == null) return;
            var type = Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType;
            object converted = value;
            if (value != null && !type.IsInstanceOfType(value))
            {
                converted = type.IsEnum
                    ? Enum.Parse(type, value.ToString())
                    : Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            info.SetValue(obj, converted, null);
        }
    }
}
