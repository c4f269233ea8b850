/*
 * Base type for region edges. It declares the geometry operations that each edge kind implements,
 * and its static helpers turn an edge length and radius into a segment count, all governed by the
 * shared tolerance eğriselhatauzunluğu.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using System;
using System.Linq;

namespace SectionDesigner.SectionRegions
{
    public abstract partial class RegionEdgeBase : AutoSavable
    {

        
        static RegionEdgeBase()
        {

            eğriselhatauzunluğu = 0.0005f;
        }

        /// <summary>
        /// This value is shared by every edge; a smaller value gives a smaller angle from
        /// bölümaçısıal and therefore more segments.
        /// </summary>
        public static float eğriselhatauzunluğu;



        public RegionEdgeBase GroupParentEdge;

        public bool IsRoundCorner = false;
        public bool UseForConnectionSurface = false;
        public bool UseForBoltSurface = false;

        public float Thickness;



        public abstract double Getlength();

        public abstract bool IsClosedCurve();

        public abstract void Transform(MatrixDG matrix);

        public abstract void FlipCenterX(double centerY);

        public abstract void FlipCenterY(double centerX);

        public abstract void Invert();

        public abstract bool IsEqual(RegionEdgeBase edgeother, double tolerance);

        public abstract Curves3dBase CreateSolidCurve(Vector3d origin, Vector3d v1, Vector3d v2, double v2scale, double v3scale);




        /// <summary>
        /// Solves cos α = (r − e)/r, which gives the half-angle of a chord that stays within e of a
        /// circle of radius r. For r = 1 and e = 0.0005, cos α = 0.9995 and α ≈ 0.0316 rad. With r
        /// = 0 or r &lt; e/2 the cosine falls outside −1..1 and the result is NaN.
        /// </summary>
        public static double bölümaçısıal(double r, float eğriselhatauzunluğu)
        {

            double cosalpha = (r - eğriselhatauzunluğu) / r;

            double aci1 = Math.Acos(cosalpha);

            return aci1;
        }


        /// <summary>
        /// Takes the count for a full turn at radius max(r, eğriuzunluğu), scales it by
        /// eğriuzunluğu/(2πr), rounds up and returns at least 8. The three-argument overload below
        /// uses its own tolerance and a minimum of 4.
        /// </summary>
        public static int bölümsayısıal(double eğriuzunluğu, double r)
        {

            return Math.Max((int)Math.Ceiling((MathAdd.ToRadiant(360) / bölümaçısıal(Math.Max(r, eğriuzunluğu), RegionEdgeBase.eğriselhatauzunluğu)) * (eğriuzunluğu / (Math.PI * 2 * r))), 8);
        }

        public static int bölümsayısıal_daires(double r)
        {

            return Math.Max((int)Math.Ceiling((MathAdd.ToRadiant(360) / bölümaçısıal(r, RegionEdgeBase.eğriselhatauzunluğu))), 8);
        }



        public static int bölümsayısıal(double eğriuzunluğu, double r, float eğriselhatauzunluğu)
        {

            return Math.Max((int)Math.Ceiling((MathAdd.ToRadiant(360) / bölümaçısıal(Math.Max(r, eğriuzunluğu), eğriselhatauzunluğu)) * (eğriuzunluğu / (Math.PI * 2 * r))), 4);
        }

        public static RegionEdgeBase InterpoleEdge(RegionEdgeBase edge1, RegionEdgeBase edge2, SectionBound bound1, SectionBound bound2, double scale)
        {

            return edge1.InterpoleEdgeOther(edge2, bound1, bound2, scale);




        }


        /// <summary>
        /// The clone shares every reference field, GroupParentEdge included, but gets its own
        /// Points array. In-place Scale, Translate or Transform on the copy therefore leave the
        /// original's array alone.
        /// </summary>
        public RegionEdgeBase CreateCopy()
        {

            RegionEdgeBase döner = (RegionEdgeBase)MemberwiseClone();

            Vector2d[] points = new Vector2d[Points.Length];

            for (int i = 0; i < Points.Length; i++)
            {

                points[i] = Points[i];

            }
            döner.Points = points;

            return döner;
        }

        /// <summary>
        /// The thickness is stored in modelineThiskness, not in the Thickness field.
        /// </summary>
        public RegionEdgeBase(float thiskness)
        {

            this.modelineThiskness = thiskness;
        }
        internal RegionEdgeBase() { }
    }
}
