using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Access to the program's shared data: the items (sections, settings) of the open project.
    /// </summary>
    public static class StaticAPI
    {
        public static ProjectDataProvider DataProvider { get; } = new ProjectDataProvider();
    }

    public class ProjectDataProvider
    {
        public ProjectItems Project { get; } = new ProjectItems();
    }

    /// <summary>
    /// The items kept in the open project.
    /// </summary>
    public class ProjectItems
    {
        readonly List<object> items = new List<object>();

        public void AddItem(object item)
        {
            items.Add(item);
        }

        /// <summary>
        /// The first item of the type that matches, or null.
        /// </summary>
        public T GetItem<T>(Func<T, bool> match) where T : class
        {
            return items.OfType<T>().FirstOrDefault(match);
        }
    }
}
