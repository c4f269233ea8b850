/*
 * Holds an axis-aligned rectangle given by its left, right, bottom and top edges, together with a
 * mass-centre point. From these it derives sizes, the distance from the mass centre to each edge,
 * the corner points, and new bounds that are re-anchored to a dock position or enclose a rotated
 * copy of the rectangle. The GetModifyBound overloads return new values, while Scale changes the
 * struct in place, so calling Scale on a copy leaves the original untouched. The rotated bound is
 * built from the four corners using the private Min and Max helpers.
 */
using CoreApi.Alingment;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using System;
using System.Runtime.CompilerServices;

namespace SectionDesigner
{
    [Serializable]
    public struct SectionBound
    {
        /// <summary>
        /// The edges are never checked for order, so if left exceeds right, Width goes negative and
        /// so does Height when bottom exceeds top.
        /// </summary>
        float left;
        float right;
        float bottom;
        float top;
        Vector2f masscenter;


        /// <summary>
        /// The mass centre is stored as given and is not checked to lie inside the edges.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectionBound(float left, float right, float bottom, float top, Vector2f masscenter)
        {
            this.left = left;
            this.right = right;
            this.bottom = bottom;
            this.top = top;
            this.masscenter = masscenter;

        }

        /// <summary>
        /// A bound whose mass centre is taken at its middle.
        /// </summary>
        public SectionBound(double left, double right, double bottom, double top)
            : this((float)left, (float)right, (float)bottom, (float)top, new Vector2f((float)(left + right) / 2, (float)(bottom + top) / 2))
        {
        }

        public float Xmin => left;

        public float Xmax => right;

        public float Ymin => bottom;

        public float Ymax => top;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PointOnBoundX(double xlocation)
        {
            // Both edges are inclusive, so a point exactly on left or right counts; with left
            // greater than right this is false for every x.
            return (left <= xlocation && right >= xlocation);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool PointOnBoundY(double ylocation)
        {
            // Inclusive on both edges, like PointOnBoundX.
            return (top >= ylocation && bottom <= ylocation);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Scale(float x, float y)
        {

            // Edges and mass centre are multiplied about the origin. A negative factor swaps the
            // edge order: left 1, right 3 with x = -1 gives left -1, right -3 and Width -2.
            left *= x;
            right *= x;
            bottom *= y;
            top *= y;
            masscenter.X *= x;
            masscenter.Y *= y;




        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d[] GetBoundPoints()
        {
            // Corners run top-left, top-right, bottom-right, bottom-left.
            Vector2d[] mpoints = new Vector2d[] { new Vector2d(left, top), new Vector2d(right, top), new Vector2d(right, bottom), new Vector2d(left, bottom) };


            return mpoints;
        }

        public float  Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return right - left; }
        }

        public float  Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return top - bottom; }
        }

    
        /// <summary>
        /// With bottom 0, top 10 and mass centre y 4, this gives 6 and the bottom distance gives 4.
        /// </summary>
        public float  MassCenterTopDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return top - masscenter.Y; }
        }

        public float  MassCenterBottomDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return masscenter.Y - bottom; }
        }

        public float  MassCenterRightDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return right - masscenter.X; }
        }

        public float  MassCenterLeftDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return masscenter.X - left; }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectionBound GetModifyBound(FrameRotateDock position)
        {
            // Each case returns a bound of the same width and height, moved so the named side or
            // the centre sits on the origin.
            switch (position)
            {
                // Centred on the origin, and the mass centre is reset to it too: width 4, height 2
                // gives -2..2 by -1..1.
                case FrameRotateDock.Center:
                    {
                        return new SectionBound(
                            -0.5f * Width,
                            0.5f * Width,
                            -0.5f * Height,
                            0.5f * Height,
                            new Vector2f(0, 0));
                    }

                // Keeps the x range and puts the top edge at y = 0, so a height of 2 gives -2..0;
                // the mass centre is copied without being shifted.
                case FrameRotateDock.Top:
                    {

                        return new SectionBound(
                          left ,
                          right ,
                            -Height,
                            0,
                            masscenter);

                    }
                case FrameRotateDock.Bottom:
                    {
                        return new SectionBound(
                     left,
                     right,
                       0,
                       Height,
                       masscenter);
                    }
                // Right edge on x = 0, centred vertically.
                case FrameRotateDock.Left:
                    {


                        return new SectionBound(
                        -Width,
                        0,
                          -0.5f * Height,
                          0.5f * Height,
                          masscenter);

                    }
                case FrameRotateDock.Right:
                    {
                        return new SectionBound(

                           0,
                           Width,
                             -0.5f * Height,
                             0.5f * Height,
                             masscenter);

                    }
            }
            // Any dock value not handled above returns an unchanged copy.
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectionBound GetModifyBound(double angle)
        {
            // Transformed corners are multiplied by this factor, and the final extremes are
            // divided by it again.
            double ratio = 10;

            var p1 = new Vector2d(left, bottom);
            var p2 = new Vector2d(right, bottom);
            var p3 = new Vector2d(left, top);
            var p4 = new Vector2d(right, top);
            var tr = new ZENTEZO.Graphics.Transformation();

            // Corners are taken relative to the mass centre, so the rotation turns the rectangle
            // about that point and the result's mass centre is the origin.
            tr.Translate(-masscenter.X, -masscenter.Y);
            tr.RotateAt(angle, new Vector2f());



            tr.Apply(ref p1);
            p1 *= ratio;
            tr.Apply(ref p2);
            p2 *= ratio;
            tr.Apply(ref p3);
            p3 *= ratio;
            tr.Apply(ref p4);
            p4 *= ratio;


            // These four values bound the rotated corners, so a quarter turn of a 4 by 2 bound
            // about its centre gives a 2 by 4 box.
            double minx = Min(p1.X, p2.X, p3.X, p4.X);
            double miny = Min(p1.Y, p2.Y, p3.Y, p4.Y);
            double maxx = Max(p1.X, p2.X, p3.X, p4.X);
            double maxy = Max(p1.Y, p2.Y, p3.Y, p4.Y);

            return new SectionBound(

                    (float)(minx * (1 / ratio)),
                    (float)(maxx * (1 / ratio)),
                    (float)(miny * (1 / ratio)),
                    (float)(maxy * (1 / ratio)),
                    new Vector2f(0, 0));
        }

        /// <summary>
        /// Returns the first smallest argument. If any argument is NaN, every comparison involving
        /// it is false, no branch matches, and it throws.
        /// </summary>
        private double Min(double a, double b, double c, double d)
        {
            if (a <= b && a <= c && a <= d)
            {
                return a;
            }
            if (b <= a && b <= c && b <= d)
            {
                return b;
            }
            if (c <= a && c <= b && c <= d)
            {
                return c;
            }
            if (d <= a && d <= c && d <= b)
            {
                return d;
            }
            throw new Exception("No value available.");
        }

        /// <summary>
        /// Mirror of Min with the same NaN behaviour.
        /// </summary>
        private double Max(double a, double b, double c, double d)
        {
            if (a >= b && a >= c && a >= d)
            {
                return a;
            }
            if (b >= a && b >= c && b >= d)
            {
                return b;
            }
            if (c >= a && c >= b && c >= d)
            {
                return c;
            }
            if (d >= a && d >= c && d >= b)
            {
                return d;
            }
            throw new Exception("No value available.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetMaxBoundDim()
        {
            // When width and height are equal, either branch yields the same value.
            return Width > Height ? Width : Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetMinBoundDim()
        {
            return Width < Height ? Width : Height;
        }
    }
}
