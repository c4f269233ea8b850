using CoreApi;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures;
using System;
using ZENTEZO.Graphics;
namespace ZENTEZO.Structures.Grids
{
    /// <summary>
    /// This is a straight grid axis running from FirstPoint to SecontPoint. Through
    /// IStringInfoObject it also gives short or full text info.
    /// </summary>
    public partial class GridLine : Grid, IStringInfoObject
    {
        /// <summary>
        /// Only code in this assembly can create an axis without end points; callers elsewhere must
        /// pass two points.
        /// </summary>
        internal GridLine()
        {
        }
        public GridLine(Vector2d first, Vector2d secont, string Label) : base(Label)
        {
            SetPosition(first, secont);
        }
        public GridLine(Vector2d first, Vector2d secont)
        {
            SetPosition(first, secont);
        }
        public LineAksType Type { get; set; }
        /// <summary>
        /// Aksın alt ucu
        /// </summary>
        public Vector2d FirstPoint { get; set; }
        /// <summary>
        /// Aksın üst ucu
        /// </summary>
        public Vector2d SecontPoint { get; set; }
        public string GetObjectStringInfo(bool issimple)
        {
            return issimple ? Label : Label + " (" + FirstPoint.X + ", " + FirstPoint.Y + ") - (" + SecontPoint.X + ", " + SecontPoint.Y + ")";
        }
        /// <summary>
        /// Aksın konumu
        /// </summary>
        /// <param name="first"></param>
        /// <param name="end"></param>
        public void SetPosition(Vector2d first, Vector2d end)
        {
            FirstPoint = first;
            SecontPoint = end;
        }
        public Vector2d Direction => (SecontPoint - FirstPoint).Normalize();
        public Vector2d Normal => new Vector2d(-Direction.Y, Direction.X);
        /// <summary>
        /// Akın üst nta 
        /// </summary>
        /// <param name="bound1"></param>
        /// <param name="bound2"></param>
        public void SetBound(Grid bound1, Grid bound2, bool RaiseUpdate = true)
        {
            BoundGrid1 = bound1;
            BoundGrid2 = bound2;
            if (RaiseUpdate)
                GridSytem?.UpdateGridSystem();
        }
        /// <summary>
        /// These can be set directly or through SetBound. When RaiseUpdate is left out in that
        /// call, it is true.
        /// </summary>
        public Grid BoundGrid1 { get; set; }
        public Grid BoundGrid2 { get; set; }
        /// <summary>
        /// Aks belli bir aralıkta tanımlanmış ise true değildir
        /// </summary>
        public override bool Bounded { get; }
        #region Position Properties
        /// <summary>
        /// These setters are separate from the FirstPoint and SecontPoint setters.
        /// </summary>
        public double X1 { get; set; }
        public double X2 { get; set; }
        public double Y1 { get; set; }
        public double Y2 { get; set; }
        #endregion
        /// <summary>
        /// İki akslar arasındaki açı
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public double FindAngle(GridLine grid)
        {
            return FindAngle(grid.Direction);
        }
        /// <summary>
        /// Başka bir vektor ile dir arasındaki açıyı bulur
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public double FindAngle(Vector2d dir)
        {
            // In radians, 0 to pi.
            double cos = Vector2d.Dot(Direction, dir) / dir.Length;
            return Math.Acos(Math.Max(-1, Math.Min(1, cos)));
        }
        /// <summary>
        /// The result is nullable, so callers must check HasValue before reading the point.
        /// </summary>
        internal Vector2d? IntersectAccordingtoBound(Grid grid)
        {
            return default(Vector2d?);
        }
        /// <summary>
        /// boyutlar arasında dkey
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public override Vector2d? Intersect(Grid grid)
        {
            // The crossing of the infinite lines, kept when it lies on both grids (within 1e-6).
            var p = IntersectInfinite(grid);
            if (p == null || !IsOnLine(p.Value))
                return null;
            if (grid is GridLine line && !line.IsOnLine(p.Value))
                return null;
            return p;
        }
        public override Vector2d? IntersectInfinite(Grid grid)
        {
            if (grid is GridLine line && Math.Abs(Direction.X * line.Direction.Y - Direction.Y * line.Direction.X) < 1e-9)
                return null;
            return IntersectInfiniteZentezo4(grid);
        }
        bool IsOnLine(Vector2d p)
        {
            double length = (SecontPoint - FirstPoint).Length;
            double t = Vector2d.Dot(p - FirstPoint, Direction);
            return t > -1e-6 && t < length + 1e-6 && Math.Abs(Vector2d.Dot(p - FirstPoint, Normal)) < 1e-6;
        }
        /// <summary>
        /// Both ends go where the transformation takes them, in the plan.
        /// </summary>
        public override void Move(CopyData data)
        {
            var first = data.TransformVector(new Vector3d(FirstPoint.X, FirstPoint.Y, 0));
            var second = data.TransformVector(new Vector3d(SecontPoint.X, SecontPoint.Y, 0));
            SetPosition(new Vector2d(first.X, first.Y), new Vector2d(second.X, second.Y));
        }
        public override object[] MoveWithElements(CopyData data, double gridofset, bool isaddundoredo)
        {
            return default(object[]);
        }
        public PlaneD VerticalPlane => new PlaneD(Start, Normal.ToVector3d);
        /// <summary>
        /// This get-only override can be assigned only during construction.
        /// </summary>
        public override MoveInfo MoveInfo { get; }
        /// <summary>
        /// Because this is internal override, the copy step can be called or overridden only from
        /// this assembly.
        /// </summary>
        internal override Grid CreateCopy(CopyData data)
        {
            // The copy runs between the moved end points, in the plan.
            var first = data.TransformVector(Start);
            var second = data.TransformVector(End);
            var copy = (GridLine)Activator.CreateInstance(GetType(), new Vector2d(first.X, first.Y), new Vector2d(second.X, second.Y), Label);
            copy.Type = Type;
            copy.IsAutoname = IsAutoname;
            return copy;
        }
        /// <summary>
        /// Aksın properities sini kopyala
        /// </summary>
        public override Grid CreateCopyProperties()
        {
            return CreateCopy(new CopyData { Transform = MatrixDG.CreateTranslateMatrix(Vector3d.Zero) });
        }
        /// <summary>
        /// This overrides the Grid equality test, so code comparing through a Grid reference gets
        /// this line-specific check.
        /// </summary>
        public override bool IsSame(Grid grid)
        {
            // The same kind of axis between the same two points (in either direction).
            if (!(grid is GridLine line) || line.GetType() != GetType())
                return false;
            return (line.FirstPoint - FirstPoint).Length < 1e-6 && (line.SecontPoint - SecontPoint).Length < 1e-6
                || (line.FirstPoint - SecontPoint).Length < 1e-6 && (line.SecontPoint - FirstPoint).Length < 1e-6;
        }
    }
}
