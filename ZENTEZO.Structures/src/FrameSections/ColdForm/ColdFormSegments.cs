/*
 * Models one straight leg of a cold-formed profile from Point1 to Point2, with R1 and R2 as the
 * bend radii at its two ends and links to the next and previous legs. CalculateStartPoints and
 * CalculateEndPoints each turn a radius into an offset stored on the object, refresh the direction
 * values, and return two points across the leg at that end for a given thickness. Getlength
 * subtracts both stored offsets, so results depend on which end was computed earlier.
 */
using ZENTEZO.Graphics;
using System;

namespace ZENTEZO.Structures.FrameSections.ColdForm
{
    public partial class ColdFormSegments
    {
        float r1, r2;
        Vector2d p1, p2;
        public ColdFormSegments(Vector2d p1, Vector2d p2, float r1, float r2)
        {
            this.p1 = p1;
            this.p2 = p2;
            this.r1 = r1;
            this.r2 = r2;
        }
        /// <summary>
        /// CalculateDir stores in xa and ya the sine of the x and y extents each divided by the
        /// current length, and both point methods then use cos(ya) and sin(xa).
        /// </summary>
        float xa, ya;
        float startOffset, endOffset;
        public float R1 { get => r1; set => r1 = value; }
        public float R2 { get => r2; set => r2 = value; }
        public Vector2d Point1 { get => p1; set => p1 = value; }
        public Vector2d Point2 { get => p2; set => p2 = value; }
        public double Getlength()
        {
            // For example, Point1 (0,0), Point2 (3,4) and offsets of 0.5 each give 5 - 1 = 4;
            // offsets longer than the leg give 0.
            var l = Math.Sqrt(Math.Pow(Point2.X - Point1.X, 2) + Math.Pow(Point2.Y - Point1.Y, 2)) - startOffset - endOffset;
            if (l < 0) return 0;
            return l;
        }
        ColdFormSegments nextSegment, previewSegment;
        public ColdFormSegments NextSegment { get => nextSegment; set => nextSegment = value; }
        public ColdFormSegments PreviewSegment { get => previewSegment; set => previewSegment = value; }
        public void CalculateDir()
        {
            ya = (float)Math.Sin((Point2.Y - Point1.Y) / Getlength());
            xa = (float)Math.Sin((Point2.X - Point1.X) / Getlength());
        }
        public void CalculateStartPoints(out Vector2d p1, out Vector2d p2, double thickness)
        {
            // The offset is r1 * tan(pi/8), about 0.414 * r1, so r1 = 2 gives 0.828. It is set
            // before CalculateDir because Getlength reads it.
            startOffset = r1 == 0 ? 0 : (float)(r1 * Math.Tan(Math.PI / 8));

            CalculateDir();
            // a is half the thickness divided by tan(pi/8), about 1.207 * thickness, so a
            // thickness of 2 gives 2.414.
            var a = (thickness / 2) / Math.Tan(Math.PI / 8);
            // With no next leg, the two points sit a on either side of Point1. Otherwise p1 moves
            // by the offset and p2 moves by the offset plus a in the opposite direction.
            if (NextSegment == null)
            {

                p1 = new Vector2d(Point1.X + a * Math.Cos(ya), Point1.Y - a * Math.Sin(xa));
                p2 = new Vector2d(Point1.X - a * Math.Cos(ya), Point1.Y + a * Math.Sin(xa));
            }
            else
            {
                p1 = new Vector2d(Point1.X + startOffset * Math.Cos(ya), Point1.Y - startOffset * Math.Sin(xa));
                p2 = new Vector2d(Point1.X - (startOffset + a) * Math.Cos(ya), Point1.Y + (startOffset + a) * Math.Sin(xa));
            }

        }
        public void CalculateEndPoints(out Vector2d p1, out Vector2d p2, double thickness)
        {
            endOffset = r2 == 0 ? 0 : (float)(r2 * Math.Tan(Math.PI / 8));
            CalculateDir();
            var a = (thickness / 2) / Math.Tan(Math.PI / 8);

            if (PreviewSegment == null)
            {

                p1 = new Vector2d(Point2.X + a * Math.Cos(ya), Point2.Y - a * Math.Sin(xa));
                p2 = new Vector2d(Point2.X - a * Math.Cos(ya), Point2.Y + a * Math.Sin(xa));
            }
            else
            {
                p1 = new Vector2d(Point2.X - (endOffset + a) * Math.Cos(ya), Point2.Y + (endOffset + a) * Math.Sin(xa));
                p2 = new Vector2d(Point2.X + endOffset * Math.Cos(ya), Point2.Y - endOffset * Math.Sin(xa));
            }
        }
    }
}
