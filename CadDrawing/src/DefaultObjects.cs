using System.Collections.Generic;

namespace CadDrawing
{
    /// <summary>
    /// Objects the user keeps as defaults for new drawings (a view, a detail bound), by name.
    /// </summary>
    public static class DefaultObjects
    {
        static readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        public static void Set(string name, object value)
        {
            lock (objects)
                objects[name] = value;
        }

        /// <summary>
        /// False when no default of this name and type is kept.
        /// </summary>
        public static bool Get<T>(string name, out T value)
        {
            lock (objects)
            {
                if (objects.TryGetValue(name, out var o) && o is T t)
                {
                    value = t;
                    return true;
                }
            }
            value = default;
            return false;
        }
    }
}
