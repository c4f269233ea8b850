/*
 * Polyline entity built on the inherited point list Pnts, with a Closed flag that adds a
 * last-to-first segment. Points go in through Append overloads that pass to the inherited Add.
 * Lines, used by ToLines, turns consecutive points into two-point segments, and Scale and Move
 * rewrite Pnts in place. CopyTo builds an offset copy through the point-stream helper, then
 * carries Bulges and Closed across.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace nDrawing
{
    [System.Serializable]
    public partial class PoliLine : Entity
    {
        /// <summary>
        /// Read by Lines and copied by CopyTo, and it only adds a segment when there are at least
        /// three points.
        /// </summary>
        public bool Closed;

        public void Append(PointF pf)
        {
        }
        public void Append(double X, double Y)
        {
            Add(X, Y);
        }
        public void Append(Vec2 v)
        {
            Add(v);
        }
        public void Append(Vec2f v)
        {
        }
        public void Append(List<Vec2> v)
        {
            // Points are added in list order. A null list throws NullReferenceException at the
            // foreach before anything is added.
            foreach (Vec2 p in v) Add(p);
        }
        public void Append(params Vec2[] v)
        {
            // Calling with no arguments gives an empty array, so nothing is added.
            foreach (Vec2 p in v) Add(p);
        }
        public void AppendDelta(Vec2 v)
        {
        }
        public void AppendDelta(double X, double Y)
        {
        }
        public void AppendDelX(double X)
        {
        }
        public void AppendDelY(double Y)
        {
        }
        public List<Vec2[]> Lines()
        {
            List<Vec2[]> ret = new List<Vec2[]>();
            // N points give N-1 segments, and an empty or single-point list gives none.
            for (int i = 1; i < Pnts.Count; i++) ret.Add(new Vec2[] { Pnts[i - 1], Pnts[i] });
            // The count check stops a closed two-point line from repeating its only segment
            // backwards. For closed A, B, C the result is [A,B], [B,C], [C,A]. For closed A, B it
            // is just [A,B].
            if (Closed && Pnts.Count > 2) ret.Add(new Vec2[] { Pnts[Pnts.Count - 1], Pnts[0] });
            return ret;
        }
        public override DrwngEnts MyType { get; }
        public override Vec2[] Bounds()
        {
            return OriginalBounds();
        }
        public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            return OriginalBounds();
        }
        public override bool ToGraphics(Graphics g)
        {
            return true;
        }
        public override void Scale(double Xo, double Yo, double Factor)
        {
            Vec2 o = new Vec2(Xo, Yo);
            // Each point moves along its ray from (Xo, Yo) by Factor. With origin (0,0), point
            // (2,1) and Factor 2, the point becomes (4,2). Factor 0 collapses every point onto the
            // origin, and a negative factor mirrors the points through it.
            for (int i = 0; i < Pnts.Count; i++) Pnts[i] = o + (Pnts[i] - o) * Factor;
        }
        public override void Move(double dX, double dY)
        {
            // Indexed assignment writes each shifted point back into Pnts, so the change applies
            // to this object's own list.
            for (int i = 0; i < Pnts.Count; i++) Pnts[i] += new Vec2(dX, dY);
        }
        public override void Rotate(double CentX, double CentY, double AngInRad)
        {
        }
        public override Entity CopyTo(double dX, double dY)
        {
            PoliLine p = (PoliLine)CarbonCopyToPointStream(new PoliLine(), dX, dY);
            // A new list is made so that later edits to the copy's Bulges do not reach the
            // original. The List constructor throws ArgumentNullException if Bulges is null.
            p.Bulges = new List<double>(Bulges);
            p.Closed = Closed;
            return p;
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
            return true;
        }
        public override SelectCommand Select(Vec2[] SelectRectangle, SelectCommand Command, bool CrossingSelectionOK)
        {
            return default;
        }
        public override List<Vec2[]> ToLines()
        {
            return Lines();
        }
        public override List<Vec2> ToPoints()
        {
            // Returns a new list, so callers can add or remove entries without changing this
            // polyline's own Pnts.
            return new List<Vec2>(Pnts);
        }
        internal static bool PointsInWindow(Vec2[] selectRectangle, List<Vec2> points, bool inside)
        {
            return true;
        }
    }
}
