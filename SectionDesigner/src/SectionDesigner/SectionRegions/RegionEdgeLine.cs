/*
 * Straight edge of a section region between Points[0] and Points[1]. The transform and flip
 * methods move both ends, Invert swaps them, and sampling returns only the two ends.
 * CreateSolidCurve builds a 3D LineCurve, and GetParationLine derives a parallel copy.
 */
using System;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner.SectionRegions
{
    public class RegionEdgeLine : RegionEdgeBase
    {


        public override  bool IsClosedCurve()
        {
            return false;
        }

        public RegionEdgeLine()
        {

        }

        public RegionEdgeLine(Vector2d p1, Vector2d p2, float t) : base(t)
        {
            this.Points = new Vector2d[2] { p1, p2 };

           

        }

        public override double Getlength()
        {

            return Points[0].Distance(Points[1]);


        }

        /// <summary>
        /// A straight edge needs no subdivision, so both sampling overloads return just the two
        /// ends.
        /// </summary>
        public override Vector2d[] GetPoints()
        {

            return new Vector2d[] { Points[0], Points[1] };

        }

        public override Vector2d[] GetPoints(double meshlength, int minsplit = 1)
        {

            return new Vector2d[] { Points[0], Points[1] };


        }

        /// <summary>
        /// Swapping the ends reverses the direction, which also switches which side GetParationLine
        /// treats as left.
        /// </summary>
        public override void Invert()
        {


            Vector2d start = Points[0];
            Points[0] = Points[1];
            Points[1] = start;

        }

        /// <summary>
        /// Mirrors about y = centerY into a new array, so with centerY 5 a point at y 7 becomes y
        /// 3.
        /// </summary>
        public override void FlipCenterX(double centerY)
        {
            Vector2d[] döner = new Vector2d[Points.Length];

            for (int i = 0; i < Points.Length; i++)
            {
                döner[i] = new Vector2d(Points[i].X, (centerY * 2) - Points[i].Y);

            }

            Points = döner;

        }

        /// <summary>
        /// Mirrors about x = centerX, so with centerX 4 a point at x 1 becomes x 7.
        /// </summary>
        public override void FlipCenterY(double centerX)
        {
            Vector2d[] döner = new Vector2d[Points.Length];

            for (int i = 0; i < Points.Length; i++)
            {
                döner[i] = new Vector2d((centerX * 2) - Points[i].X, Points[i].Y);

            }

            Points = döner;

        }

        /// <summary>
        /// Scales each coordinate about the origin and writes into the existing array.
        /// </summary>
        public override void Scale(Vector2d scale)
        {

            for (int i = 0; i < Points.Length; i++)
            {
                Points[i] = new Vector2d(Points[i].X * scale.X, Points[i].Y * scale.Y);

            }

        }

        public override void Translate(Vector2d ofset)
        {


            for (int i = 0; i < Points.Length; i++)
            {
                Points[i] = new Vector2d(Points[i].X + ofset.X, Points[i].Y + ofset.Y);

            }
        }

        public override void Transform(MatrixDG matrix)
        {

            for (int i = 0; i < Points.Length; i++)
            {

                Vector3d v3 = matrix.Transform(new Vector3d(Points[i].X, Points[i].Y, 0));


                Points[i] = new Vector2d(v3.X, v3.Y);

            }
        }

        /// <summary>
        /// Compares the ends slot by slot within tolerance, so a reversed line does not match.
        /// </summary>
        public override bool IsEqual(RegionEdgeBase edgeother, double tolerance)
        {

            if (!(edgeother is RegionEdgeLine regionedgeline))
            {
                return false;
            }


            for (int i = 0; i < Points.Length; i++)
            {

                if (Points[i].Distance(regionedgeline.Points[i]) > tolerance)
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Each end is blended linearly: at scale 0.5, (0,0)–(4,0) and (0,2)–(4,2) give
        /// (0,1)–(4,1). Returns null when the other edge is not a line.
        /// </summary>
        public override RegionEdgeBase InterpoleEdgeOther(RegionEdgeBase other, SectionBound bound, SectionBound boundother, double scale)
        {


            if (other is RegionEdgeLine regiondeline)
            {
                Vector2d[] vectors = new Vector2d[2];
                for (int i = 0; i < vectors.Length; i++)
                {

                    vectors[i] = Vector2d.Interpolate(Points[i], regiondeline.Points[i], scale);

                }

                RegionEdgeLine döner = new RegionEdgeLine(vectors[0], vectors[1], modelineThiskness);

                return döner;
            }



            return null;
        }

        /// <summary>
        /// The ends are scaled by v3scale, with X laid along v2 and Y along v1 from origin.
        /// </summary>
        public override Curves3dBase CreateSolidCurve(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale)
        {


            Vector3d dummy = v1;

            Vector2d p1 = this.Points[0] * v3scale;
            Vector2d p2 = this.Points[1] * v3scale;

            Vector3d d1 = origin + (p1.X * v2) + (p1.Y * dummy);
            Vector3d d2 = origin + (p2.X * v2) + (p2.Y * dummy);


            Curves3dBase döner = new LineCurve(d1, d2);

            return döner;
        }

        /// <summary>
        /// The line moved across itself by the distance, to its left looking from Points[0] to
        /// Points[1] (a negative distance to its right), as thick as this one.
        /// </summary>
        public RegionEdgeLine GetParationLine(float distance)
        {
            Vector2d dir = Points[1] - Points[0];
            // For (0,0)–(4,0) and distance 2, dir is (4,0) and its left normal (0,4) times 2/4
            // gives (0,2), so the new line is (0,2)–(4,2). A zero-length line divides by zero
            // here.
            Vector2d offset = new Vector2d(-dir.Y, dir.X) * (distance / dir.Length);
            // The new line takes its thickness from Thickness, which the constructor stores as
            // modelineThiskness.
            return new RegionEdgeLine(Points[0] + offset, Points[1] + offset, Thickness);
        }
    }
}
