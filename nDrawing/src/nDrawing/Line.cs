/*
 * A straight drawing line held by its two end points, Point1 and Point2. Scale and Move change
 * those points in place, and ToLines and ToPoints hand them back as one segment or as two points.
 * Bounds comes from OriginalBounds whatever axes are passed, and CopyTo builds its copy through
 * CarbonCopyToPointStream with a shift.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace nDrawing
{
    /// <summary>
    /// Serializable so a line is kept with the drawing it belongs to.
    /// </summary>
    [System.Serializable]
    public partial class Line : Entity
    {
        public override DrwngEnts MyType { get; }
        public override Vec2[] Bounds()
        {
            return OriginalBounds();
        }
        /// <summary>
        /// DirX and DirY are not used, so the result is the same as Bounds().
        /// </summary>
        public override Vec2[] Bounds(Vec2 DirX, Vec2 DirY)
        {
            return OriginalBounds();
        }
        public override bool ToGraphics(Graphics g)
        {
            // Always returns true, so a caller cannot tell from the result whether anything was
            // drawn.
            return true;
        }
        public override string ToString()
        {
            return null;
        }
        /// <summary>
        /// A fresh Line and the offset go to CarbonCopyToPointStream, and that call's result is
        /// returned.
        /// </summary>
        public override Entity CopyTo(double dX, double dY)
        {
            return CarbonCopyToPointStream(new Line(), dX, dY);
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
        /// <summary>
        /// Each end moves along its ray from (Xo, Yo) by Factor. With origin (0, 0) and Factor 2,
        /// an end at (3, 1) goes to (6, 2). Factor 1 leaves it in place, and 0 pulls both ends onto
        /// the origin.
        /// </summary>
        public override void Scale(double Xo, double Yo, double Factor)
        {
            Point1 = new Vec2(Xo, Yo) + (Point1 - new Vec2(Xo, Yo)) * Factor;
            Point2 = new Vec2(Xo, Yo) + (Point2 - new Vec2(Xo, Yo)) * Factor;
        }
        /// <summary>
        /// Both ends get the same offset, so length and direction stay unchanged.
        /// </summary>
        public override void Move(double dX, double dY)
        {
            Point1 += new Vec2(dX, dY);
            Point2 += new Vec2(dX, dY);
        }
        public override void Rotate(double CentX, double CentY, double AngInRad)
        {
        }
        public override bool SelectWin(Vec2[] SelectRectangle, bool InsideSelectionWin)
        {
            // Reports a hit for every rectangle, inside or crossing.
            return true;
        }
        public override SelectCommand Select(Vec2[] SelectRectangle, SelectCommand Command, bool CrossingSelectionOK)
        {
            // Every call yields the default command value.
            return default;
        }
        /// <summary>
        /// One segment, from Point1 to Point2 in that order.
        /// </summary>
        public override List<Vec2[]> ToLines()
        {
            return new List<Vec2[]> { new Vec2[] { Point1, Point2 } };
        }
        public override List<Vec2> ToPoints()
        {
            return new List<Vec2> { Point1, Point2 };
        }
    }
}
