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
        public GridLine(Vector2d first, Vector2d secont, string Label)
        {
        }
        public GridLine(Vector2d first, Vector2d secont)
        {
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
            return default(string);
        }
        /// <summary>
        /// Aksın konumu
        /// </summary>
        /// <param name="first"></param>
        /// <param name="end"></param>
        public void SetPosition(Vector2d first, Vector2d end)
        {
        }
        public Vector2d Direction { get; }
        public Vector2d Normal { get; }
        /// <summary>
        /// Akın üst nta 
        /// </summary>
        /// <param name="bound1"></param>
        /// <param name="bound2"></param>
        public void SetBound(Grid bound1, Grid bound2, bool RaiseUpdate = true)
        {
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
            return default(double);
        }
        /// <summary>
        /// Başka bir vektor ile dir arasındaki açıyı bulur
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public double FindAngle(Vector2d dir)
        {
            return default(double);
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
            return default(Vector2d?);
        }
        public override Vector2d? IntersectInfinite(Grid grid)
        {
            return default(Vector2d?);
        }
        public override void Move(CopyData data)
        {
        }
        public override object[] MoveWithElements(CopyData data, double gridofset, bool isaddundoredo)
        {
            return default(object[]);
        }
        public PlaneD VerticalPlane { get; }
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
            return default(Grid);
        }
        /// <summary>
        /// Aksın properities sini kopyala
        /// </summary>
        public override Grid CreateCopyProperties()
        {
            return default(Grid);
        }
        /// <summary>
        /// This overrides the Grid equality test, so code comparing through a Grid reference gets
        /// this line-specific check.
        /// </summary>
        public override bool IsSame(Grid grid)
        {
            return default(bool);
        }
    }
}
