using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace nDrawing
{
    /// <summary>
    /// The point stream of an entity: the defining points (Point1, Point2, ...) that the entity
    /// kinds read and move, and the bookkeeping that copying between drawings uses.
    /// </summary>
    public abstract partial class Entity
    {
        /// <summary>
        /// The defining points, in order; Point1 is Pnts[0].
        /// </summary>
        internal List<Vec2> Pnts = new List<Vec2>();

        /// <summary>
        /// The origin, the default value of a point.
        /// </summary>
        protected static readonly Vec2 Origo = new Vec2(0, 0);

        /// <summary>
        /// Set once the entity's points and properties have been carried to another drawing.
        /// </summary>
        protected bool IsTransfered;

        /// <summary>
        /// Hidden entities are left out when free space is searched.
        /// </summary>
        public bool Invisible;

        // The collection each kind registers in; set by the collection's Register.
        [NonSerialized] internal Texts Texts;
        [NonSerialized] internal Circles Circles;
        [NonSerialized] internal Arcs Arcs;
        [NonSerialized] internal PoliLines PoliLines;
        [NonSerialized] internal Inserts Inserts;
        [NonSerialized] internal Dimensions Dimensions;
        /// <summary>
        /// The database the entity was read into, if any.
        /// </summary>
        [NonSerialized] internal EntityDatabase database;

        public int PointCount => Pnts.Count;

        Vec2 GetPnt(int i) => i < Pnts.Count ? Pnts[i] : Origo;
        void SetPnt(int i, Vec2 v)
        {
            while (Pnts.Count <= i) Pnts.Add(Origo);
            Pnts[i] = v;
        }
        public Vec2 Point1 { get => GetPnt(0); set => SetPnt(0, value); }
        public Vec2 Point2 { get => GetPnt(1); set => SetPnt(1, value); }
        public Vec2 Point3 { get => GetPnt(2); set => SetPnt(2, value); }
        public Vec2 Point4 { get => GetPnt(3); set => SetPnt(3, value); }

        /// <summary>
        /// The name of the entity's layer; "0" when it has none.
        /// </summary>
        public string LayerName => Layer == null ? "0" : Layer.Name;

        /// <summary>
        /// The formats of the drawing the entity belongs to.
        /// </summary>
        public DrawingFormats DrwngMain => AEC?.Format;

        /// <summary>
        /// The left-most and the lowest corner of the entity's bounds.
        /// </summary>
        public Vec2 GrabX { get { Vec2[] b = Bounds(); return b == null || b.Length == 0 ? Point1 : b.OrderBy(v => v.X).First(); } }
        public Vec2 GrabY { get { Vec2[] b = Bounds(); return b == null || b.Length == 0 ? Point1 : b.OrderBy(v => v.Y).First(); } }

        /// <summary>
        /// Moves the base point (Point1) to P0.
        /// </summary>
        public void ReplaceProp(Vec2 P0)
        {
            Point1 = P0;
        }
        /// <summary>
        /// Replaces the point equal to Old with New.
        /// </summary>
        protected void ReplacePoint(Vec2 Old, Vec2 New)
        {
            int i = Pnts.IndexOf(Old);
            if (i >= 0) Pnts[i] = New;
        }
        /// <summary>
        /// Replaces the first two points.
        /// </summary>
        protected void ReplacePoint((Vec2, Vec2) P12)
        {
            Point1 = P12.Item1;
            Point2 = P12.Item2;
        }
        /// <summary>
        /// Sets the points from No on to the given values.
        /// </summary>
        public bool ChangePoint(int No, params Vec2[] NewVals)
        {
            for (int i = 0; i < NewVals.Length; i++) SetPnt(No + i, NewVals[i]);
            Update();
            return true;
        }
        /// <summary>
        /// Sets the points by slot: NewVals[1] is Point1, NewVals[2] Point2, and so on.
        /// </summary>
        public bool ChangePoint(Vec2[] NewVals)
        {
            for (int i = 1; i < NewVals.Length; i++) SetPnt(i - 1, NewVals[i]);
            Update();
            return true;
        }

        /// <summary>
        /// The four corners of the box around the points.
        /// </summary>
        protected virtual Vec2[] CommonBoundAlgorithm()
        {
            return OriginalBounds();
        }
        protected Vec2[] OriginalBounds()
        {
            if (Pnts.Count == 0) return new Vec2[] { Origo, Origo, Origo, Origo };
            double x0 = Pnts.Min(p => p.X), x1 = Pnts.Max(p => p.X), y0 = Pnts.Min(p => p.Y), y1 = Pnts.Max(p => p.Y);
            return new Vec2[] { new Vec2(x0, y0), new Vec2(x1, y0), new Vec2(x1, y1), new Vec2(x0, y1) };
        }
        protected List<Vec2> CommonTextBounds => CommonBoundAlgorithm().ToList();

        /// <summary>
        /// The result of a selection that changed the entity's state.
        /// </summary>
        protected SelectCommand OperationCompleted() => Selected ? SelectCommand.ResultSelected : SelectCommand.ResultUnSelected;
        protected SelectCommand Operation_Completed => OperationCompleted();

        /// <summary>
        /// The middle of the entity's bounds.
        /// </summary>
        public Vec2 GetCenter()
        {
            Vec2[] b = CommonBoundAlgorithm();
            return (b[0] + b[2]) / 2;
        }

        /// <summary>
        /// Copies format and points of this entity into target.
        /// </summary>
        protected void Clone(Entity target)
        {
            CopyFormat(target, AEC?.Format);
            target.Pnts = new List<Vec2>(Pnts);
        }
        /// <summary>
        /// Takes source's points, moved by dX, dY.
        /// </summary>
        internal void CarbonCopyToPointStream(Entity source, DrawingFormats targetdrawing, double dX = 0, double dY = 0)
        {
            Vec2 d = new Vec2(dX, dY);
            Pnts = source.Pnts.Select(p => p + d).ToList();
        }
        /// <summary>
        /// Gives target this entity's points moved by dX, dY and returns it.
        /// </summary>
        internal Entity CarbonCopyToPointStream(Entity target, double dX, double dY)
        {
            target.CarbonCopyToPointStream(this, null, dX, dY);
            target.AEC = AEC;
            CopyFormat(target);
            return target;
        }
        /// <summary>
        /// Takes source's format, with the layer and line type of the same names in targetdrawing.
        /// </summary>
        internal void TransferProperties(Entity source, DrawingFormats targetdrawing)
        {
            source.CopyFormat(this, targetdrawing);
            source.IsTransfered = true;
        }

        /// <summary>
        /// Widens the box Extrms ({min, max}) so that it holds the points.
        /// </summary>
        public static void AddExtremesTo(ref Vec2[] Extrms, IEnumerable<Vec2> points)
        {
            if (points == null) return;
            foreach (Vec2 p in points)
            {
                Extrms[0] = new Vec2(Math.Min(Extrms[0].X, p.X), Math.Min(Extrms[0].Y, p.Y));
                Extrms[1] = new Vec2(Math.Max(Extrms[1].X, p.X), Math.Max(Extrms[1].Y, p.Y));
            }
        }
        /// <summary>
        /// {min, max} of the entity's bounds.
        /// </summary>
        public Vec2[] ExtremeValues
        {
            get
            {
                Vec2[] e = { new Vec2(double.MaxValue, double.MaxValue), new Vec2(double.MinValue, double.MinValue) };
                AddExtremesTo(ref e, Bounds());
                return e;
            }
        }
    }

    /// <summary>
    /// The lists of a database an entity was read into.
    /// </summary>
    [Serializable]
    public class EntityDatabase
    {
        public Texts Text;
        public Circles Circle;
        public Arcs Arc;
        public PoliLines Line, Arrows, Polyline2ds, Polyline3ds;
        public Inserts Insert;
        public Dimensions Dimension;
    }
}

namespace nDrawing
{
    public abstract partial class Entity
    {
        /// <summary>
        /// Objects made for this entity by others (e.g. its GL graphics), each kept under the
        /// types of its maker.
        /// </summary>
        [NonSerialized]
        internal List<BouncedBlock> bouncedBlockCache = new List<BouncedBlock>();
    }

    /// <summary>
    /// An object kept for an entity under a key of types.
    /// </summary>
    internal class BouncedBlock
    {
        internal Type[] Key;
        internal object Block;
        internal object GetBlock(Type[] key) => Key != null && key.SequenceEqual(Key) ? Block : null;
    }

    public partial class Entities
    {
        /// <summary>
        /// Scales the sizes of the entities that do not follow their points: line type scales.
        /// </summary>
        public void ScaleScalable(float Factor)
        {
            foreach (Entity e in this) e.LineTypeScale *= Factor;
        }
    }

    public partial class AllEntityCollections
    {
        /// <summary>
        /// The entities of the store that can be picked at the given scale: all of them.
        /// </summary>
        public static List<Entity> PointSelect(double Scale, AllEntityCollections aec) => aec.Entities.ToList();
        /// <summary>
        /// The entities of the store inside the window (X1, Y1)-(X2, Y2), or crossing it with
        /// Crossing.
        /// </summary>
        public static List<Entity> WindowSelect(double X1, double Y1, double X2, double Y2, AllEntityCollections aec, bool Crossing)
        {
            Vec2[] win = { new Vec2(X1, Y1), new Vec2(X2, Y1), new Vec2(X2, Y2), new Vec2(X1, Y2) };
            return aec.Entities.Where(e => e.SelectWin(win, !Crossing)).ToList();
        }
        /// <summary>
        /// All entities of the store; with Select false none of them.
        /// </summary>
        public static List<Entity> AllSelect(AllEntityCollections aec, bool Select) => Select ? aec.Entities.ToList() : new List<Entity>();
    }
}
