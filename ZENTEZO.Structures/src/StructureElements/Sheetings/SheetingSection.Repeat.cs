/*
 * Builds vertex arrays for deck-style cross-sections. Each static profile method takes h.Cot()
 * plus one as point30, keeps the smallest ratio of point30 to the given widths as lower2, and then
 * places the vertices from h and lower2. The points lie mostly in the x = 0 plane. OfsetCurve
 * shifts a point list along a direction. The methods share no state, so they can be called in any
 * order.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings.UserDefined.SlabManagers;
using ZENTEZO.Structures.Products;
using ZENTEZO.Structures.StructureElements.Grids;
using ZENTEZO.Structures.StructureElements.Bases;
using ZENTEZO.Structures.StructureElements.BaseElements;
using ZENTEZO.Structures.StructureElements.Data;
using ZENTEZO.Structures.StructureElements.SAPModel;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.PropertyGridHelpers;
using CoreApi.AutoSaving;
using ZENTEZO.Numerics.Arithmetic;
using ZENTEZO.Structures.StructureElements.Grids.Bases;
using System;
using System.Linq;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
	/// <summary>
	/// <para>(PT)	Kesit Başlığı Bilgisi</para>
	/// <para>(EN)	Section Header Information</para>
	/// </summary>
	public class SheetingSection : AutoSavable
	{
        string name;
        public string Name
        {
            get { return null; }

            set { }
        }

        float unitAreaWeight;

        public float UnitAreaWeight
        {
            get { return 0; }

            set { }
        }

        float maximumLength;

        public float MaximumLength
        {
            get { return 0; }

            set { }
        }

        public SheetingSection()
        {
        }

        public SheetingSection CreateCopy()
        {
            return null;
        }


        /// <summary>
        /// Returns nine points at x = 0: five at y = 0 rising from z = 0 to h, and four at y =
        /// lower2 at the same upper heights. For example, if h.Cot() gave 1, then point30 = 2; with
        /// a = 4 and a1 = a2 = 2 the candidates are 0.5, 1, 1 and 0.25, so lower2 = 0.25 and the
        /// second point sits at z = h − 0.25.
        /// </summary>
        public static Vector3f[] CreateDeckSectionPoints(Vector3f p1, Vector3f p2, Vector3f up, float h, float a1, float a2, float a)
        {
            var point30 = (h.Cot() ) +(1);
            var lower2 = new float[] {point30*1.0f/a, point30*1.0f/a1, point30*1.0f/a2,point30 * 1.0f / (a1+a2+a) }.Min();

            var secp=new Vector3f[]
            {
               new Vector3f(0,0,0),
               new Vector3f(0,0,(h - lower2 * (1.0f/point30)*a2)),
               new Vector3f(0,0,(h - lower2 * (point30 * 1.0f / a1))),
               new Vector3f(0,0,(h - lower2 * (point30 * 1.0f / (a1+a2+a)))),
               new Vector3f(0,0,h),

               new Vector3f(0,lower2,(h - lower2 * (1.0f/point30)*a2)),
               new Vector3f(0,lower2,(h - lower2 * (point30 * 1.0f / a1))),
               new Vector3f(0,lower2,(h - lower2 * (point30 * 1.0f / (a1+a2+a)))),
               new Vector3f(0,lower2,h),
            };
            return secp;
        }

        /// <summary>
        /// Returns 13 points. Six rise along y = 0 from z = 0 to h, and five come back down at y =
        /// t. Next comes (0, t, lower2·a/point30), and last a point on the x axis at x =
        /// lower2·a2/point30·0.5.
        /// </summary>
        public static Vector3f[] CreateDeckSectionPolygon(Vector3f p1, Vector3f p2, Vector3f up, float h, float a1, float a2, float a,float t)
        {
            var point30 = (h.Cot()) + (1);
            // Unlike the point set above, the a and a1+a+a2 candidates use half widths, which
            // doubles their ratios. With point30 = 2 and a = 4, the first candidate is 1 rather
            // than 0.5.
            var lower2 = new float[] { point30 * 1.0f /( a*0.5f), point30 * 1.0f / ((a1+a+a2)*0.5f), point30 * 2.0f / a2, point30 * 2.0f / a1 }.Min();

            var secp = new Vector3f[]
            {
               new Vector3f(0,0,0),
               new Vector3f(0,0,(h - lower2 * (1.0f/point30)*((a2)*0.5f))),
               new Vector3f(0,0,(h - lower2 * (point30 * 1.0f / a1))),
               new Vector3f(0,0,(h - lower2 * (point30 * 1.0f / (a1+a2+a)))),
               new Vector3f(0,0,(h - lower2 *  (point30 * 1.0f / (a*0.5f)))),
               new Vector3f(0,0,h),
               new Vector3f(0,t,h),
               new Vector3f(0,t,(h - lower2 *  (point30 * 1.0f / (a*0.5f)))),
               new Vector3f(0,t,(h - lower2 * (point30 * 1.0f / (a1+a+a2)))),
               new Vector3f(0,t,(h - lower2 * (point30 * 1.0f / a1))),
               new Vector3f(0,t,(h - lower2 * (1.0f/point30)*((a2)*0.5f))),
               new Vector3f(0,0,(lower2*((1/point30)*a)))+new Vector3f(0,t,0),
               new Vector3f(lower2*((1/point30)*a2)*0.5f,0,0)
            };
            return secp;
        }

		/// <summary>
		/// Returns 12 points that rise along y = 0 from z = h1 to h and fall back to h1 along y =
		/// t. point30 is still taken from h, not h1, and no width is halved.
		/// </summary>
		public static Vector3f[] CreateDeckConcretePolygon(Vector3f p1, Vector3f p2, Vector3f up, float h1, float a1, float a2, float a, float h, float t)
		{
			var point30 = (h.Cot()) + (1);
			var lower2 = new float[] { point30 * 1.0f / (a ), point30 * 1.0f / ((a1 + a + a2)), point30 * 2.0f / a2, point30 * 2.0f / a1 }.Min();

			var secp = new Vector3f[]
			{
			   new Vector3f(0,0,h1),
			   new Vector3f(0,0,(h - lower2 * (1.0f/point30)*((a2)))),
			   new Vector3f(0,0,(h - lower2 * (point30 * 1.0f / a1))),
			   new Vector3f(0,0,(h - lower2 * (point30 * 1.0f / (a1+a2+a)))),
			   new Vector3f(0,0,(h - lower2 *  (point30 * 1.0f / (a)))),
			   new Vector3f(0,0,h),
			   new Vector3f(0,t,h),
			   new Vector3f(0,t,(h - lower2 *  (point30 * 1.0f / (a)))),
			   new Vector3f(0,t,(h - lower2 * (point30 * 1.0f / (a1+a+a2)))),
			   new Vector3f(0,t,(h - lower2 * (point30 * 1.0f / a1))),
			   new Vector3f(0,t,(h - lower2 * (1.0f/point30)*((a2)))),
			   new Vector3f(0,t,(h1))
			};
			return secp;
		}
		/// <summary>
		/// Reverses the order of the points and moves each one by up·ofset. Appending the result
		/// after the input makes the path continue from the last point's copy back to the first's.
		/// For example, A, B with up (0,0,1) and ofset 2 give B+(0,0,2), then A+(0,0,2).
		/// </summary>
		public static Vector3f[] OfsetCurve(Vector3f[] curvepoints, Vector3f up, float ofset)
        {
            return curvepoints.Reverse().Select(x => x + up * ofset).ToArray();
        }

    }
}
