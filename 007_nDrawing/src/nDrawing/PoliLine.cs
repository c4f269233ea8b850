using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace nDrawing
{
    /// <summary>
    /// Serializable so the vertex chain and the Closed flag persist together.
    /// </summary>
    [System.Serializable]
    public partial class PoliLine : Entity
    {
        /// <summary>
        /// When true the chain is meant to close back to its first vertex; no member shown here
        /// reads it.
        /// </summary>
        public bool Closed;

        public void Append(PointF pf)
        {
        }
        public void Append(double X, double Y)
        {
        }
        public void Append(Vec2 v)
        {
        }
        public void Append(Vec2f v)
        {
        }
        public void Append(List<Vec2> v)
        {
        }
        /// <summary>
        /// params lets callers pass any number of vertices, including none.
        /// </summary>
        public void Append(params Vec2[] v)
        {
        }
        /// <summary>
        /// The Delta forms take an offset rather than an absolute position.
        /// </summary>
        public void AppendDelta(Vec2 v)
        {
        }
        public void AppendDelta(double X, double Y)
        {
        }
        /// <summary>
        /// AppendDelX and AppendDelY take a single offset along one axis.
        /// </summary>
        public void AppendDelX(double X)
        {
        }
        public void AppendDelY(double Y)
        {
        }
        public List<Vec2[]> Lines()
        {
            // Returns null, so Lines and ToLines both leave callers with nothing to iterate.
            return null;
        }
        public override DrwngEnts MyType { get; }
        public override Vec2[] Bounds()
        {
            // Null for both Bounds overloads; extent code must tolerate it.
            return null;
        }
        public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            return null;
        }
        public override bool ToGraphics(Graphics g)
        {
            // Always true regardless of the Graphics passed.
            return true;
        }
        public override void Scale(double Xo, double Yo, double Factor)
        {
        }
        public override void Move(double dX, double dY)
        {
        }
        public override void Rotate(double CentX, double CentY, double AngInRad)
        {
        }
        public override Entity CopyTo(double dX, double dY)
        {
            // Returns null for every offset.
            return null;
        }
        public override void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
        {
        }
        public override void CarbonCopy(DrawingBase targetdrawing)
        {
        }
        public override void CarbonCopy(Entity target, DrawingFormats targetdrawing)
        {
        }
        public override void CarbonCopy(Entity target)
        {
        }
        public override void CarbonCopy(Entity target, double dX, double dY)
        {
        }
        public override bool SelectWin(Vec2[] SelectRectangle, bool InsideSelectionWin)
        {
            // Always true, so every window counts as a hit.
            return true;
        }
        public override SelectCommand Select(Vec2[] SelectRectangle, SelectCommand Command, bool CrossingSelectionOK)
        {
            return default;
        }
        public override List<Vec2[]> ToLines()
        {
            return null;
        }
        public override List<Vec2> ToPoints()
        {
            return null;
        }
        /// <summary>
        /// Shared helper for window tests over a point list; always returns true, whatever the
        /// points or the inside flag.
        /// </summary>
        internal static bool PointsInWindow(Vec2[] selectRectangle, List<Vec2> points, bool inside)
        {
            return true;
        }
    }
}
