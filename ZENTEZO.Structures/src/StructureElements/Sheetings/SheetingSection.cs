/*
 * Holds a named sheeting section (unit area weight and maximum length) with a copy method, plus
 * static helpers that lay out a deck profile in 3D. CreateDeckSectionPoints gives four corner
 * points. CreateDeckSectionPolygon appends the same four moved back by a thickness.
 * CreateDeckConcretePolygon keeps the first four and adds three points dropped along up. A section
 * can also refer to the sheeting laid with it and make a new sheeting on that outline.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    public partial class SheetingSection : AutoSavable
    {
        
        public SheetingSection()
        {
        }

        public string Name { get; set; }
        public float UnitAreaWeight { get; set; }
        public float MaximumLength { get; set; }

        public SheetingSection CreateCopy()
        {

            // Makes a new instance with the three values, so edits to the copy leave the original
            // alone; the Sheeting link is not carried over.
            var sec = new SheetingSection()
            {
                Name = Name,
                UnitAreaWeight = UnitAreaWeight,
                MaximumLength = MaximumLength
            };

            return sec;
        }

        public static Vector3f[] CreateDeckSectionPoints(Vector3f p1, Vector3f p2, Vector3f up, float h, float a1, float a2, float a)
        {

            var points = new List<Vector3f>() { };

            // Three unit directions come from turning the p1–p2 vector about -up by a1, a2 and a
            // degrees.
            Vector3f aVector = Vector3f.Vector(p1, p2);
            Vector3f ar1 = (Vector3f)((Vector3d)aVector).Rotate(-up, Math.PI / 180 * a1).Normalize();
            Vector3f ar2 = (Vector3f)((Vector3d)aVector).Rotate(-up, Math.PI / 180 * a2).Normalize();

            Vector3f ar = (Vector3f)((Vector3d)aVector).Rotate(-up, Math.PI / 180 * a).Normalize();

            // The angle a also sets the step 2π/a. With a = 4 the step is π/2, so cs is 0, sn is
            // 1, r equals h and axis1 equals ar1. With a = 1, 1 - cs is 0 and r becomes infinite.
            double astep = Math.PI * 2 / a;
            double cs = (Math.Cos(astep));
            double sn = (Math.Sin(astep));

            float r = (float)(h / (1 - (cs)));
       
            Vector3f axis1d = ar1 / (float)sn;
            Vector3f axis1c = ar1 * (float)cs;
            Vector3f axis1 = axis1d + axis1c;


            Vector3f axis2d = ar2 / (float)sn;
            Vector3f axis2c = ar2 * (float)cs;
            Vector3f axis2 = axis2d + axis2c;

            // Each base point moves along its own axis by r and gets a copy raised by h along up;
            // all four are then shifted along ar by r.
            Vector3f p11 = axis1 * r + p1;
            Vector3f p11n = ar * r + p11;

            Vector3f p12 = p11 + up * (h );
            Vector3f p12n = ar * r + p12;


            Vector3f p21 = axis2 * r + p2;
            Vector3f p21n =  ar * r + p21;

            Vector3f p22 = p21 + up * (h);
            Vector3f p22n = ar * r + p22;

            // The points run p1 bottom, p1 top, p2 top, p2 bottom, a closed loop around the
            // profile.
            points.Add(p11n);
            points.Add(p12n);
            points.Add(p22n);
            points.Add(p21n);


            return (points.ToArray());
        }


        public static Vector3f[] CreateDeckSectionPolygon(Vector3f p1, Vector3f p2, Vector3f up, float h, float a1, float a2, float a,float t)
        {

            Vector3f aVector = Vector3f.Vector(p1, p2);
            Vector3f ar1 = (Vector3f)((Vector3d)aVector).Rotate(-up, Math.PI / 180 * a1).Normalize();
            Vector3f ar2 = (Vector3f)((Vector3d)aVector).Rotate(-up, Math.PI / 180 * a2).Normalize();

            Vector3f ar = (Vector3f)((Vector3d)aVector).Rotate(-up, Math.PI / 180 * a).Normalize();

            var sectionpoints = CreateDeckSectionPoints(p1, p2, up, h, a1, a2, a);

            Vector3f p11n = sectionpoints[0];

            Vector3f p12n = sectionpoints[1];


            Vector3f p22n = sectionpoints[2];

            Vector3f p21n = sectionpoints[3];

            // The inner points repeat the outer four moved back along ar by t, in the same order,
            // so they take indices 4 to 7.
            Vector3f p11n2 = p11n - ar * t;
            Vector3f p12n2 = p12n - ar * t;


            Vector3f p22n2 = p22n - ar * t;

            Vector3f p21n2 = p21n - ar * t;

            var points = new List<Vector3f>() {
                p11n,
                p12n,
                p22n,
                p21n,
                p11n2,
                p12n2,
                p22n2,
                p21n2
            };



            return (points.ToArray());
        }

        public static Vector3f[] CreateDeckConcretePolygon(Vector3f p1, Vector3f p2, Vector3f up, float h1, float a1, float a2, float a,float h,float t)
        {
            var deckpoints = CreateDeckSectionPolygon(p1, p2, up, h1, a1, a2, a, t);

            var points = new List<Vector3f>() { };
            // Indices 7, 6 and 0 are the inner p2 bottom, the inner p2 top and the outer p1
            // bottom, each passed through Ofset with -up times h; h1 is the deck height handed to
            // the polygon.
            var newp1 = new Vector3f(deckpoints[7]).Ofset(-up * h);
            var newp2 = new Vector3f(deckpoints[6]).Ofset(-up * h);
            var newp3 = new Vector3f(deckpoints[0]).Ofset(-up * h);
            // The result holds the outer four points followed by these three, seven in all.
            for (int i = 0; i < 4; i++)
            {
                points.Add(deckpoints[i]);

            }
            points.Add(newp1);
            points.Add(newp2);
            points.Add(newp3);


            return (points.ToArray());

        }

        public static Vector3f[] OfsetCurve(Vector3f[] curvepoints,Vector3f up, float ofset)
        {

            var list = new List<Vector3f>();
            foreach (var item in curvepoints)
            {
                list.Add(item.Ofset(-up * ofset));

            }
            // Only the local parameter is reassigned; the caller's array keeps its original
            // points, and the moved ones are returned.
            curvepoints=list.ToArray();
            return curvepoints;


        }

        /// <summary>
        /// The sheeting laid with this section (SheetingQuadratic.CreateSheeting).
        /// </summary>
        public Sheeting Sheeting { get; set; }

        /// <summary>
        /// A new sheeting on the outline of the section's sheeting.
        /// </summary>
        public Sheeting CreateSheeting() => Sheeting == null ? null : new Sheeting(Sheeting.Wires[0].GetPoints(), this);

    }
}
