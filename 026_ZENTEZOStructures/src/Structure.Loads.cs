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

        public void AddLoad(object obj, Load load)
        {
            if (!loads.TryGetValue(obj, out var list))
            {
                loads[obj] = list = new List<Load>();
            }
            list.Add(load);
        }

        public void RemoveLoad(Load load)
        {
            foreach (var list in loads.Values)
            {
                list.Remove(load);
            }
        }

        public Load[] GetLoads(object obj)
        {
            return loads.TryGetValue(obj, out var list) ? list.ToArray() : new Load[0];
        }
    }
}
