using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.Structures
{
    public partial class Structure
    {
        /// <summary>
        /// The loads placed on the model's objects (shapes, surfaces), by the object they sit on.
        /// </summary>
        public ObjectLoads Loads { get; } = new ObjectLoads();

        public Load[] GetLoadsOfObject(object obj)
        {
            return Loads.GetLoads(obj);
        }
    }

    /// <summary>
    /// Loads placed on model objects, kept per object.
    /// </summary>
    public class ObjectLoads
    {
        readonly Dictionary<object, List<Load>> loads = new Dictionary<object, List<Load>>();

        // The copier (Copyer) reads and adds loads from its parallel bodies: one caller at a time.
        public void AddLoad(object obj, Load load)
        {
            lock (loads)
            {
                if (!loads.TryGetValue(obj, out var list))
                {
                    loads[obj] = list = new List<Load>();
                }
                list.Add(load);
            }
        }

        public void RemoveLoad(Load load)
        {
            lock (loads)
                foreach (var list in loads.Values)
                {
                    list.Remove(load);
                }
        }

        public Load[] GetLoads(object obj)
        {
            lock (loads)
                return loads.TryGetValue(obj, out var list) ? list.ToArray() : new Load[0];
        }
    }
}
