namespace CoreApi.GlobalClasses
{
    using System.Collections.Generic;
    using System.Linq;
    using CoreApi.AutoSaving;

    /// <summary>
    /// The objects read from a saved model, by their save id, so later references to an id can be
    /// found again.
    /// </summary>
    public class DatabaseobjectWriter
    {
        private readonly Dictionary<int, AutoSavable> objects = new Dictionary<int, AutoSavable>();

        /// <summary>
        /// Keeps the object under the id (without an id, under the next free one); an object
        /// already under the id is replaced.
        /// </summary>
        public void SaveDatatoDataBase15(AutoSavable obje, int? id)
        {
            objects[id ?? (objects.Count == 0 ? 1 : objects.Keys.Max() + 1)] = obje;
        }

        /// <summary>
        /// The object kept under the id. When there is none of type T: null if sendnull, else
        /// KeyNotFoundException.
        /// </summary>
        public T FindObject15<T>(int id, bool sendnull)
            where T : class
        {
            if (objects.TryGetValue(id, out var obje) && obje is T found)
            {
                return found;
            }
            if (sendnull)
            {
                return null;
            }
            throw new KeyNotFoundException("No saved " + typeof(T).Name + " with id " + id + ".");
        }
    }
}
