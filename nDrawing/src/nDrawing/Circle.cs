/*
 * Circle entity built from the inherited Point1 as its center and its own radius R. Bounds gives
 * the axis-aligned square of side 2R around Point1, and Move shifts only Point1. Copies are made
 * by passing a fresh Circle through the inherited CarbonCopyToPointStream helper with the offset,
 * then setting R on the result.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace nDrawing
{
    [System.Serializable]
    public partial class Circle : Entity
    {
        public double R;
        public override DrwngEnts MyType { get; }
        public override Vec2[] Bounds()
        {
            Vec2 r = new Vec2(R, R);
            // Corners go counterclockwise from the lower-left: (X-R, Y-R), (X+R, Y-R), (X+R, Y+R),
            // (X-R, Y+R). For Point1 (2,3) and R 1 this gives (1,2), (3,2), (3,4), (1,4). With R 0
            // all four corners are the center.
            return new Vec2[] { Point1 - r, new Vec2(Point1.X + R, Point1.Y - R), Point1 + r, new Vec2(Point1.X - R, Point1.Y + R) };
        }
        public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            return null;
        }
        public override bool ToGraphics(Graphics g)
        {
            return true;
        }
        public override List<Vec2[]> ToLines()
        {
            return null;
        }
        public override List<Vec2> ToPoints()
        {
            return null;
        }
        public List<Vec2> LineRepresent()
        {
            return null;
        }
        public override string ToString()
        {
            return null;
        }
        public override void CarbonCopy(DrawingBase targetdrawing)
        {
        }
        public override void CarbonCopy(DrawingFormats targetdrawing, AllEntityCollections AEC)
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
        public override Entity CopyTo(Vec2 Delta)
        {
            // Both CopyTo overloads end up in the (dX, dY) form, so a change made there covers
            // either call.
            return CopyTo(Delta.X, Delta.Y);
        }
        public override Entity CopyTo(double dX, double dY)
        {
            // The cast throws InvalidCastException if the helper hands back something other than a
            // Circle. R is assigned afterwards, so the offset moves the copy but never changes its
            // radius.
            Circle c = (Circle)CarbonCopyToPointStream(new Circle(), dX, dY);
            c.R = R;
            return c;
        }
        /// <summary>
        /// Scale and Rotate leave R and position unchanged.
        /// </summary>
        public override void Scale(double Xo, double Yo, double Factor)
        {
        }
        public override void Move(double dX, double dY)
        {
            // Only the center moves, and R is left as it is.
            Point1 += new Vec2(dX, dY);
        }
        public override void Rotate(double CentX, double CentY, double AngInRad)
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
    }
}
