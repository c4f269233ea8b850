/*
 * Holds the aligned and rotated dimension entities of a drawing. Each AddAligned or AddRotated
 * overload builds a DimAligned or DimRotated from two definition points, a line position and, for
 * rotated ones, an angle in radians, then passes it to Add. Register puts a dimension in the
 * entity set, this list and the shared list, and sets its back-reference. Remove and Clear take it
 * back out of the database list and the shared list. AppendLast edits the newest dimension in
 * place instead of adding one.
 */
using Genel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace nDrawing
{
    [Serializable]
    public partial class Dimensions
    {
         /// <summary>
         /// Remove and Clear use this owner to reach the shared list in Config.List.
         /// </summary>
         AllEntityCollections AEC;
        /// <summary>
        /// Center is 0, so a new collection's UnfitPos starts as Center.
        /// </summary>
        public enum UnfitPrefPos { Center=0, Left, Right };
        public UnfitPrefPos UnfitPos;

        internal Dimensions(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }

        internal void AssignOwner(Dimensions dimensions, List<Entity> innerList)
        {
            // Sets each listed entity's owner to the dimensions argument, not to this instance.
            foreach (Entity item in innerList) item.Dimensions = dimensions;
        }

        /// <summary>
        /// The parameter named AEC is the Entities argument and hides the field, so Config.List
        /// here belongs to the argument.
        /// </summary>
        internal void Register(Dimension dimension, Entities AEC)
        {
            // Registration ends with the shared list, so every list holds the dimension
            // afterwards.
            AEC.Add(dimension);
            innerList.Add(dimension);
            dimension.Dimensions = this;
            AEC.Config.List.Add(dimension);
        }

        public Dimension AddAligned(double DefPoint1_X, double DefPoint1_Y, double DefPoint2_X, double DefPoint2_Y, double LinePosition_X, double LinePosition_Y)
        {
            // Each X,Y pair becomes one Vec2, and the dimension object itself is returned.
            Dimension d = new DimAligned() { DefPoint1 = new Vec2(DefPoint1_X, DefPoint1_Y), DefPoint2 = new Vec2(DefPoint2_X, DefPoint2_Y), LinePosition = new Vec2(LinePosition_X, LinePosition_Y) };
            Add(d);
            return d;
        }

        public Dimension AddAligned(Vec2 DefPoint1, Vec2 DefPoint2, Vec2 LinePosition)
        {
            Dimension d = new DimAligned() { DefPoint1 = DefPoint1, DefPoint2 = DefPoint2, LinePosition = LinePosition };
            Add(d);
            return d;
        }

        public Dimension AddAligned(Vec2 DefPoint1, Vec2 DefPoint2, Vec2 LinePosition, DimStyle style)
        {
            // Only this overload sets Style; the others keep the dimension's default style.
            Dimension d = new DimAligned() { DefPoint1 = DefPoint1, DefPoint2 = DefPoint2, LinePosition = LinePosition, Style = style };
            Add(d);
            return d;
        }

        public Dimension AddRotated(double Pnt1X, double Pnt1Y, double Pnt2X, double Pnt2Y, double LinePosX, double LinePosY, double RotInRad)
        {
            // RotInRad goes straight into Rotation, so degrees must be converted by the caller.
            Dimension d = new DimRotated() { DefPoint1 = new Vec2(Pnt1X, Pnt1Y), DefPoint2 = new Vec2(Pnt2X, Pnt2Y), LinePosition = new Vec2(LinePosX, LinePosY), Rotation = RotInRad };
            Add(d);
            return d;
        }

        public Dimension AddRotated(Vec2 DefPoint1, Vec2 DefPoint2, Vec2 LinePosition, double RotInRad)
        {
            Dimension d = new DimRotated() { DefPoint1 = DefPoint1, DefPoint2 = DefPoint2, LinePosition = LinePosition, Rotation = RotInRad };
            Add(d);
            return d;
        }

        public Dimension AddRotated(Vec2 DefPoint1, Vec2 DefPoint2, Vec2 LinePosition, double RotInRad, DimStyle style)
        {
            Dimension d = new DimRotated() { DefPoint1 = DefPoint1, DefPoint2 = DefPoint2, LinePosition = LinePosition, Rotation = RotInRad, Style = style };
            Add(d);
            return d;
        }

        /// <summary>
        /// Example: DefPoint1 (0,0), DefPoint2 (10,0) and LinePosHorDist 5 give a line position of
        /// (5,5).
        /// </summary>
        public Dimension AddRotated(Vec2 DefPoint1, Vec2 DefPoint2, double LinePosHorDist)
        {
            // The line sits LinePosHorDist straight above the midpoint, at rotation 0. The inner
            // AddRotated already adds d.
            Dimension d = AddRotated(DefPoint1, DefPoint2, DefPoint1 + (DefPoint2 - DefPoint1) / 2 + new Vec2(0, LinePosHorDist), 0);
            return d;
        }

        public Dimension AddRotated(double DefPoint1X, double DefPoint1Y, double DefPoint2X, double DefPoint2Y, double LinePosHorDist)
        {
            Vec2 DefPoint1 = new Vec2(DefPoint1X, DefPoint1Y), DefPoint2 = new Vec2(DefPoint2X, DefPoint2Y);
            // Same as the Vec2 form: midpoint plus a vertical offset, and the inner call adds d.
            Dimension d = AddRotated(DefPoint1, DefPoint2, DefPoint1 + (DefPoint2 - DefPoint1) / 2 + new Vec2(0, LinePosHorDist), 0);
            return d;
        }

        public Dimension AppendLast(double DefPoint2x, double DefPoint2y)
        {
            // Only DefPoint2 of the most recent dimension of this collection is moved.
            Dimension _ = Last;
            _.DefPoint2 = new Vec2(DefPoint2x, DefPoint2y);
            return _;
        }

        /// <summary>
        /// Last throws InvalidOperationException on an empty collection, and the returned dimension
        /// is the same object, changed in place.
        /// </summary>
        public Dimension AppendLast(Vec2 DefPoint2)
        {
            Dimension _ = Last;
            _.DefPoint2 = DefPoint2;
            return _;
        }

        public void Remove(Entity item)
        {
            // A dimension held by a database leaves the database list; otherwise it leaves this
            // collection's list.
            if (!RemoveFromDatabase((Dimension)item)) innerList.Remove(item);
            AEC.Config.List.Remove(item);
        }

        internal bool RemoveFromDatabase(Dimension b)
        {
            // A false result tells Remove to take the dimension out of this list instead.
            if (b.database == null) return false;
            else b.database.Dimension.innerList.Remove(b);
            return true;
        }

        /// <summary>
        /// These read this collection's own list of dimensions.
        /// </summary>
        public Dimension this[int No] => (Dimension)innerList[No];

        /// <summary>
        /// Setting Last calls Add, so it appends a dimension and replaces nothing.
        /// </summary>
        public Dimension Last { get => (Dimension)innerList.Last(); set => Add(value); }

        public int Count => innerList.Count;

        public void Clear()
        {
            // Each dimension is dropped from the database and the shared list before this list is
            // emptied.
            foreach (var entity in innerList.ToList())
            {
                // RemoveFromDatabase returns at once for a dimension with no database.
                RemoveFromDatabase((Dimension)entity);
                AEC.Config.List.Remove(entity);
            }
            // A single Clear after the loop empties this list, whether or not a database held each
            // entry.
            innerList.Clear();
        }

        /// <summary>
        /// For three dimensions this gives "Dimensions # 3".
        /// </summary>
        public override string ToString() => "Dimensions # " + innerList.Count;

        public System.Collections.Generic.IEnumerator<Dimension> GetEnumerator()
        {
            // Entries are cast one at a time as the caller iterates.
            foreach (Dimension e in innerList) yield return e;
        }
    }
}
