/*
 * Arc edges of a section region, stored as three points with the middle slot holding whatever was
 * passed as pmid. The flip, scale, translate, transform and invert methods rewrite those points.
 * Length and sampling build an Arc3d from the points on each call. GetPoints() picks a sampling
 * density from the point spacing and the shared eğriselhatauzunluğu. CreateCircleEdge builds a
 * full circle from eight such arcs, and CreateSolidCurve lifts the points into 3D.
 */
using System;
using System.Linq;

using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner.SectionRegions
{
    public class RegionEdgeArc : RegionEdgeBase
    {


        /// <summary>
        /// Splits the circle into eight 45° arcs, and the arc from points[i] to points[i+1] gets
        /// the centre in its pmid slot. For center (0,0) and radius 2 the ends run (2,0),
        /// (1.414,1.414), (0,2) and so on.
        /// </summary>
        public static RegionEdgeArc[] CreateCircleEdge(Vector2d center, double radius, float t)
        {


            int meshcount = 8;

            double angle = (Math.PI * 2) / meshcount;


            Vector2d[] points = new Vector2d[meshcount + 1];


            for (int i = 0; i < meshcount; i++)
            {

                double sablsngle = i * angle;

                double x = center.X + (Math.Cos(sablsngle) * radius);

                double y = center.Y + (Math.Sin(sablsngle) * radius);

                points[i] = new Vector2d(x, y);

            }

            // The ninth point is set directly to the start point, so the last arc ends exactly
            // where the first begins.
            points[meshcount] = new Vector2d(center.X + radius, center.Y);


            RegionEdgeArc[] cikanlar = new RegionEdgeArc[meshcount];

            for (int i = 0; i < cikanlar.Length; i++)
            {

                cikanlar[i] = new RegionEdgeArc(points[i], points[i + 1], center, t);

            }



            return cikanlar;





        }

        public override bool IsClosedCurve()
        {
            return true;
        }

        public RegionEdgeArc()
        {

        }

        /// <summary>
        /// The stored order is p1, pmid, p2, so Points[1] holds the middle argument and Points[2]
        /// the end.
        /// </summary>
        public RegionEdgeArc(Vector2d p1, Vector2d p2, Vector2d pmid, float t) : base(t) //yay
        {
            Points = new Vector2d[] { p1,pmid , p2 };
        }



        public override double Getlength()
        {


            Arc3d arc = new Arc3d(Points[0], Points[2], Points[1]);

            return arc.GetLength(0, 1);

        }

        public override Vector2d[] GetPoints()
        {

            // Three times the larger gap between neighbouring stored points goes into bölümaçısıal
            // as the radius. The returned angle is passed on as meshlength, which the overload
            // below hands to the three-argument bölümsayısıal as its r.
            return GetPoints(RegionEdgeBase.bölümaçısıal(Math.Max(Points[0].Distance(Points[1]), Points[1].Distance(Points[2]))*3, eğriselhatauzunluğu));
        }

        public override Vector2d[] GetPoints(double meshlength, int minsplit = 1)
        {
            // The count is taken before the try block, so exceptions from Getlength or
            // bölümsayısıal keep their own type and message.
            int meshcount = RegionEdgeBase.bölümsayısıal(Getlength(), meshlength, eğriselhatauzunluğu);

            try
            {


                if (Points == null || Points.Length < 3)
                {
                    return new Vector2d[0];
                }


                Arc3d arc = new Arc3d(Points[0], Points[2], Points[1]);


                return GetPoints(arc, meshcount);
            }
            catch (Exception)
            {
                // Any failure while building or sampling the arc is rethrown as a plain Exception
                // with this fixed message and no inner exception.
                throw new Exception("iiiidif9v8sdfvsdfg4fg4jkhg");
            }
        }



        /// <summary>
        /// Samples n points at equal parameter steps from t = 0 to t = 1 and keeps only x and y.
        /// For n = 5 the step is 0.25 and t runs 0, 0.25, 0.5, 0.75, 1. With n = 1 only the t = 0
        /// point is produced, and n = 0 gives an empty array.
        /// </summary>
        public Vector2d[] GetPoints(Arc3d arc, int bölümsayı)
        {

            Vector2d[] cikan = new Vector2d[bölümsayı];

            double t = 0;

            double step = 1.00 / (bölümsayı - 1);

            for (int i = 0; i < bölümsayı; i++)
            {


                var d3 = arc.GetPoint(t);
                Vector2d d = new Vector2d(d3.x, d3.y);

                cikan[i] = d;

                t = t + step;

            }
            return cikan;
        }


        public override void Invert()
        {

            double angle = Math.PI / 2;

            double centerX = (Points[2].X + ((Points[0].X*Math.Cos(angle))-(Points[0].Y*Math.Sin(angle))));
            double centerY = (Points[2].Y + ((Points[0].X * Math.Sin(angle))+ (Points[0].Y * Math.Cos(angle))));

            double endX = (centerX + ((Points[1].X * Math.Cos(angle)) - (Points[1].Y * Math.Sin(angle))));
            double endY = (centerY + ((Points[1].X * Math.Sin(angle)) + (Points[1].Y * Math.Cos(angle))));


            double startX =(centerX+ ((Points[0].X*Math.Cos(angle))-(Points[0].Y*Math.Sin(angle))));
            double startY = (centerY+((Points[0].X*Math.Sin(angle))+(Points[0].Y*Math.Cos(angle))));

            // Swapping slots 0 and 2 reverses the edge's direction, while Points[1] stays in the
            // middle slot.
            Vector2d start = Points[0];
            Points[0] = Points[2];
            Points[2] = start;

        }

        /// <summary>
        /// Mirrors the points about the line y = centerY into a new array, so with centerY 5 a
        /// point at y 7 lands on y 3. Scale, Translate and Transform instead overwrite the existing
        /// array in place.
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

        public override void FlipCenterY(double centerX)
        {

            Vector2d[] döner = new Vector2d[Points.Length];

            for (int i = 0; i < Points.Length; i++)
            {
                döner[i] = new Vector2d((centerX * 2) - Points[i].X, Points[i].Y);

            }

            Points = döner;

        }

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
        /// Matches only another arc whose points lie within tolerance slot by slot, so the same arc
        /// with its ends swapped is not equal.
        /// </summary>
        public override bool IsEqual(RegionEdgeBase edgeother, double tolerance)
        {

            if (!(edgeother is RegionEdgeArc circle))
            {
                return false;
            }


            for (int i = 0; i < Points.Length; i++)
            {

                if (Points[i].Distance(circle.Points[i]) > tolerance)
                {
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Blends the two arcs slot by slot: scale 0 gives this arc's points, 1 gives the other's,
        /// and 0.5 gives the midpoints. Returns null when the other edge is not an arc.
        /// </summary>
        public override RegionEdgeBase InterpoleEdgeOther(RegionEdgeBase other, SectionBound bound, SectionBound boundother, double scale)
        {


            if (other is RegionEdgeArc circle)
            {
                Vector2d[] vectors = new Vector2d[3];
                for (int i = 0; i < vectors.Length; i++)
                {

                    vectors[i] = Vector2d.Interpolate(Points[i], circle.Points[i], scale);

                }

                // vectors[2] and vectors[1] go into the end and pmid positions, so the constructor
                // puts each blended point back into its original slot.
                RegionEdgeArc döner = new RegionEdgeArc(vectors[0], vectors[2], vectors[1], modelineThiskness);

                return döner;
            }



            return null;
        }

        /// <summary>
        /// Each point is scaled by v2scale and placed with its X along v2 and its Y along v1 from
        /// origin. Arc3d receives slots 0, 1 and 2 in order, whereas Getlength and GetPoints pass
        /// slot 2 second.
        /// </summary>
        public override Curves3dBase CreateSolidCurve(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale)
        {

            Vector2d p1 = Points[0] * v2scale;
            Vector2d p2 = Points[1] * v2scale;
            Vector2d pmid = Points[2] * v2scale;


            Vector3d d1 = origin + (p1.X * v2) + (p1.Y * v1);
            Vector3d d2 = origin + (p2.X * v2) + (p2.Y * v1);
            Vector3d d3 = origin + (pmid.X * v2) + (pmid.Y * v1);




            Curves3dBase döner = new Arc3d(d1, d2, d3);

            return döner;
        }



    }
}
