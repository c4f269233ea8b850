namespace ZENTEZO.Structures.Tools.CopyOperations
{
    using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Provides helper methods for copying objects and their references.
    /// </summary>
    public static class CopyHelper
    {
        /// <summary>
        /// Finds a copy of a specified object.
        /// </summary>
        /// <typeparam name="T">The type of the object to copy.</typeparam>
        /// <param name="obje">The object to find a copy of.</param>
        /// <returns>The copied object if found; otherwise, null.</returns>
        public static T FindCopy<T>(object obje) where T : class
        {
            return default;
        }
    }
}
