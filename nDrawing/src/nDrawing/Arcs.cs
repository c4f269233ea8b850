/*
 * Keeps the arcs of a drawing in a collection whose changes are also made to the database's Arc
 * list and to the shared list AEC.Config.List. Register puts an arc into a passed entity
 * collection, this collection's own list and that entity collection's Config list, and points the
 * arc back at this collection. The Add overloads build an Arc from a center, a radius and start
 * and end angles in radians, then hand it to another Add overload. Remove and Clear undo these
 * steps, and the indexer, Last, Count and the enumerator read the own list.
 */
using Genel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace nDrawing
{
    [Serializable]
    public partial class Arcs
    {
        AllEntityCollections AEC;

        internal Arcs(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }
        /// <summary>
        /// Points every entity of the given list at the given collection; it reads none of this
        /// instance's fields, so the caller chooses both sides of the link.
        /// </summary>
        internal void AssignOwner(Arcs arcs, List<Entity> innerList)
        {
            foreach (Entity item in innerList) item.Arcs = arcs;
        }
        /// <summary>
        /// Inside this method AEC is the Entities parameter, not the field, so the Config list
        /// written here belongs to the passed collection.
        /// </summary>
        internal void Register(Arc arc, Entities AEC)
        {
            AEC.Add(arc);
            innerList.Add(arc);
            arc.Arcs = this;
            AEC.Config.List.Add(arc);
        }

        public Arc Add(double X, double Y, double R, double AngStInRad, double AngEndInRad)
        {
            // X and Y are narrowed to float by PointF, while the radius and both angles keep
            // double precision.
            Arc p = new Arc() { Center = new PointF((float)X, (float)Y), Rad = R, AngStInRad = AngStInRad, AngEndInRad = AngEndInRad };
            return Add(p);
        }

        public Arc Add(Vec2 Nokta, double R, double AngStInRad, double AngEndInRad)
        {
            Arc p = new Arc() { Center = Nokta.ToPointF, Rad = R, AngStInRad = AngStInRad, AngEndInRad = AngEndInRad };
            return Add(p);
        }
        

        public void Remove(Entity item)
        {
            // The database list, the own list and the shared list are updated.
            if (item is Arc arc) RemoveFromDatabase(arc);
            innerList.Remove(item);
            AEC.Config.List.Remove(item);
        }

        internal bool RemoveFromDatabase(Arc b)
        {
            if (b.database == null) return false;
            else b.database.Arc.innerList.Remove(b);
            return true;
        }

        /// <summary>
        /// Index, Last and Count use this collection's own list of arcs.
        /// </summary>
        public Arc this[int No] => (Arc)innerList[No];

        /// <summary>
        /// Reading Last on an empty collection throws InvalidOperationException from
        /// Enumerable.Last; assigning Last does not replace anything but adds the value through
        /// Add.
        /// </summary>
        public Arc Last { get => (Arc)innerList.Last(); set => Add(value); }

        public int Count => innerList.Count;

        public void Clear()
        {
            // The loop walks a copy, so it stays valid while entries leave the lists, and any
            // entry that is not an Arc throws at the cast.
            foreach (var entity in innerList.ToList())
            {
                RemoveFromDatabase((Arc)entity);
                AEC.Config.List.Remove(entity);
            }
            innerList.Clear();
        }

        public override string ToString() => "Arcs # " + innerList.Count;

        public System.Collections.Generic.IEnumerator<Arc> GetEnumerator()
        {
            foreach (Arc e in innerList) yield return e;
        }

    }
}
