/*
 * Circle edge of a section region, kept as one centre point in Points[0] plus a separate Radius.
 * Sampling places evenly spaced points around the centre, with the count chosen from the radius by
 * the base class helpers. CreateSolidCurve turns the circle into a 3D curve built through four
 * points.
 */
using System;

using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.SolidL.Curves;

namespace SectionDesigner.SectionRegions
{
    public class RegionEdgeCircle : RegionEdgeBase
    {

        public float Radius;






        public RegionEdgeCircle()
        {

        }

        public RegionEdgeCircle(Vector2d center, float r, float t) : base(t)
        {
            this.Points = new Vector2d[1] { center };

           
            this.Radius = r;
        }

        public override  double Getlength()
        {
            return Radius * 2 * Math.PI;
        }

        public override bool IsClosedCurve()
        {
            return true;
        }

        public override Vector2d[] GetPoints()
        {

            // For a full circle the count comes from bölümsayısıal_daires, which never returns
            // fewer than 8.
            int meshcount = RegionEdgeBase.bölümsayısıal_daires(Radius);

            return GetPointsinner(meshcount);

        }

        public override Vector2d[] GetPoints(double meshlength, int minsplit = 1)
        {
            // Getlength() is 2πr, so inside bölümsayısıal the share of a full circle is exactly 1.
            // For a positive radius the angle is taken at 2πr.
            int meshcount = RegionEdgeBase.bölümsayısıal(Getlength(), Radius);

            return GetPointsinner(meshcount);

        }

        public Vector2d[] GetPoints(int meshcount)
        {


            return GetPointsinner(meshcount);

        }


        /// <summary>
        /// Advances 360/meshcount per step from 0 and does not repeat the start point, so 8 points
        /// sit at 0, 45, … 315. A meshcount of 0 gives an empty array.
        /// </summary>
        private Vector2d[] GetPointsinner(int meshcount)
        {


            double rotationangle = 360.0 / meshcount;


            Vector2d[] döner = new Vector2d[meshcount];


            double angle = 0;

            for (int i = 0; i < meshcount; i++)
            {


                Vector2d vv4 = Geometry2D.Geometry2DAnalysis.ToPolarCoordinatesR(Points[0], Radius, angle);


                döner[i] = vv4;

                angle = angle + rotationangle;

            }

            return döner;
        }


        public override void Invert()
        {



        }

        public override void FlipCenterX(double centerY)
        {



        }

        public override void FlipCenterY(double centerX)
        {



        }

        public override void Scale(Vector2d scale)
        {

            for (int i = 0; i < Points.Length; i++)
            {
                Points[i] = new Vector2d(Points[i].X * scale.X, Points[i].Y * scale.Y);

            }

        }

        /// <summary>
        /// Only the centre is stored, so moving it moves the whole circle.
        /// </summary>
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
        /// Both the radius and the centre must lie within tolerance; an edge of any other type
        /// never matches.
        /// </summary>
        public override bool IsEqual(RegionEdgeBase edgeother, double tolerance)
        {

            if (!(edgeother is RegionEdgeCircle circle))
            {
                return false;
            }


            // Centres and radius are compared.
            if (Math.Abs(Radius - circle.Radius) > tolerance)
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
        /// Blends the centre and the radius linearly, so radius 10 to 20 at scale 0.25 gives 12.5.
        /// Returns null for an edge that is not a circle.
        /// </summary>
        public override RegionEdgeBase InterpoleEdgeOther(RegionEdgeBase other, SectionBound bound, SectionBound boundother, double scale)
        {


            if (other is RegionEdgeCircle circle)
            {
                Vector2d[] vectors = new Vector2d[1];
                for (int i = 0; i < vectors.Length; i++)
                {

                    vectors[i] = Vector2d.Interpolate(Points[i], circle.Points[i], scale);

                }


                float rinter = (float)(this.Radius + ((circle.Radius - this.Radius) * scale));


                RegionEdgeCircle döner = new RegionEdgeCircle(vectors[0], rinter, modelineThiskness); //circle



                return döner;
            }



            return null;
        }

        /// <summary>
        /// The centre and the radius are both scaled by v2scale, with X laid along v2 and Y along
        /// v1. For centre (1,2), radius 3 and v2scale 2, the centre comes from (2,4), and the four
        /// points handed to Arc3d.CreateCircle lie 6 away along ±v1 and ±v2.
        /// </summary>
        public override Curves3dBase CreateSolidCurve(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale)
        {


            Vector2d pmid = Points[0] * v2scale;

            float rscaled = (float)(Radius * v2scale);

            Vector3d dmid = origin + (pmid.X * v2) + (pmid.Y * v1);

            Vector3d p11 = dmid + (v1 * rscaled);
            Vector3d p22 = dmid - (v1 * rscaled);
            Vector3d p33 = dmid + (v2 * rscaled);
            Vector3d p44 = dmid - (v2 * rscaled);


            Curves3dBase döner = Arc3d.CreateCircle(p11, p22, p33, p44);

            return döner;
        }




    }
}
