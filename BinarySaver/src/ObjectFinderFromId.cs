/*
 * Maps saved ids back to objects, the reverse of the writer's numbering; lookups return null when
 * an id is missing or the stored object is not of the requested type.
 */
using System.Collections.Generic;

namespace BinarySaver
{
    public class ObjectFinderFromId
    {
        private Dictionary<int, object> dic = new Dictionary<int, object>();
        public bool ContainId(int o)
        {
            return this.dic.ContainsKey(o);
        }
        public void dispose()
        {
            this.dic.Clear();
        }
        public void ReplaceObject(int o, SaveObjeBase ah)
        {
            this.dic[o] = ah;
        }
        public void AddObject(SaveObjeBase o, int ah)
        {
            // Dictionary.Add throws on a duplicate id, whereas ReplaceObject overwrites it.
            this.dic.Add(ah, o);
        }
        public T GetObjectFromId<T>(int o, bool ah = false) where T : class
        {
            if (this.dic.ContainsKey(o))
            {
                return this.dic[o] as T;
            }
            return null;
        }
    }
}
