/*
 * Keeps the inserts of a block-based drawing in a collection linked to the database's Insert list
 * and the shared Config list. Add wraps a Block in a new Insert and passes it to another Add
 * overload, and Register links an insert into a passed entity collection and sets its
 * back-reference. Remove and Clear take inserts out again, and the indexer, Last, Count and the
 * enumerator read the own list.
 */
using Genel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace nDrawing
{
    [Serializable]
    public partial class Inserts
    {
         AllEntityCollections AEC;

        internal Inserts(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }

        internal void AssignOwner(Inserts inserts, List<Entity> innerList)
        {
            foreach (Entity item in innerList) item.Inserts = inserts;
        }

        internal void Register(Insert insert, Entities AEC)
        {
            AEC.Add(insert);
            innerList.Add(insert);
            insert.Inserts = this;
            AEC.Config.List.Add(insert);
        }

        public Insert Add(Block Block)
        {
            Insert insert = new Insert() { Block = Block };
            return Add(insert);
        }

        public void Remove(Entity item)
        {
            // The cast throws InvalidCastException for any other entity type; when the insert has
            // a database, only the database's Insert list and the shared list are changed here,
            // and this collection's own list is changed only when there is no database.
            if (!RemoveFromDatabase((Insert)item)) innerList.Remove(item);
            AEC.Config.List.Remove(item);
        }

        internal bool RemoveFromDatabase(Insert b)
        {
            if (b.database == null) return false;
            else b.database.Insert.innerList.Remove(b);
            return true;
        }

        /// <summary>
        /// Index, Last and Count use this collection's own list of inserts.
        /// </summary>
        public Insert this[int No] => (Insert)innerList[No];

        /// <summary>
        /// The getter throws on an empty list; the setter adds the value instead of replacing the
        /// last entry.
        /// </summary>
        public Insert Last { get => (Insert)innerList.Last(); set => Add(value); }

        public int Count => innerList.Count;

        public void Clear()
        {
            // Iterates a copy so the lists can shrink inside the loop, then empties the own list
            // in one step.
            foreach (var entity in innerList.ToList())
            {
                RemoveFromDatabase((Insert)entity);
                AEC.Config.List.Remove(entity);
            }
            innerList.Clear();
        }

        public override string ToString() => "Inserts # " + innerList.Count;

        public System.Collections.Generic.IEnumerator<Insert> GetEnumerator()
        {
            foreach (Insert e in innerList) yield return e;
        }

    }
}
