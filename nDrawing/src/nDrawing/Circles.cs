/*
 * Keeps the circles of a drawing and makes each change in three places: this collection's own
 * list, the database's Circle list and the shared Config list. The Add overloads take a center as
 * a PointF, as X and Y, or as a Vec2, together with a radius, and pass the new Circle to another
 * Add overload. Register links a circle into a passed entity collection and its Config list and
 * sets the circle's back-reference. Remove and Clear take entries out again, and the indexer,
 * Last, Count and the enumerator read the own list.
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
    public partial class Circles
    {
        AllEntityCollections AEC;

        internal Circles(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }

        internal void AssignOwner(Circles circles, List<Entity> innerList)
        {
            foreach (Entity item in innerList) item.Circles = circles;
        }

        /// <summary>
        /// The parameter named AEC hides the field here, so Add and Config.List act on the passed
        /// Entities object.
        /// </summary>
        internal void Register(Circle circle, Entities AEC)
        {
            AEC.Add(circle);
            innerList.Add(circle);
            circle.Circles = this;
            AEC.Config.List.Add(circle);
        }

        
        public Circle Add(PointF Center, double R)
        {
            Circle p = new() { Center = Center, R = R };
            return Add(p);
        }

        public Circle Add(double X, double Y, double R)
        {
            Circle p = new() { Center = new PointF((float)X, (float)Y), R = R };
            return Add(p);
        }

        public Circle Add(Vec2 Nokta, double R)
        {
            Circle p = new() { Center = Nokta.ToPointF, R = R };
            return Add(p);
        }

        /// <summary>
        /// This overload lets a float radius bind without an ambiguous call; it builds the same
        /// circle as the double version.
        /// </summary>
        public Circle Add(Vec2 v, float R)
        {
            Circle p = new() { Center = v.ToPointF, R = R };
            return Add(p);
        }

        public void Remove(Entity item)
        {
            // As in Clear, the database list, the own list and the shared list are updated.
            if (item is Circle circle) RemoveFromDatabase(circle);
            innerList.Remove(item);
            AEC.Config.List.Remove(item);
        }

        /// <summary>
        /// Returns false and changes nothing when the circle has no database, otherwise removes it
        /// from that database's Circle list and returns true.
        /// </summary>
        internal bool RemoveFromDatabase(Circle b)
        {
            if (b.database == null) return false;
            else b.database.Circle.innerList.Remove(b);
            return true;
        }

        /// <summary>
        /// Index, Last and Count read this collection's own list, which holds only circles.
        /// </summary>
        public Circle this[int No] => (Circle)innerList[No];

        /// <summary>
        /// The getter throws InvalidOperationException when the list is empty; the setter appends
        /// through Add.
        /// </summary>
        public Circle Last { get => (Circle)innerList.Last(); set => Add(value); }

        public int Count => innerList.Count;

        public void Clear()
        {
            // A copy is enumerated because the loop body changes the lists, and each entry must be
            // a Circle or the cast throws.
            foreach (var entity in innerList.ToList())
            {
                RemoveFromDatabase((Circle)entity);
                AEC.Config.List.Remove(entity);
            }
            innerList.Clear();
        }

        public override string ToString() => "Circles # " + innerList.Count;

        public System.Collections.Generic.IEnumerator<Circle> GetEnumerator()
        {
            // Each entry is cast as it is yielded, and the public GetEnumerator lets foreach run
            // over Circles directly.
            foreach (Circle e in innerList) yield return e;
        }

    }
}
