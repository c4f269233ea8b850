/*
 * Describes the bolt of a sphere truss joint as settable dimensions whose overall length LTotal is
 * derived from three of them. Its drawing overrides build no geometry: the technical drawing solid
 * call returns null and the entity call returns an empty array. A private helper turns a member
 * size into a mesh step count.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
namespace ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts
{
    /// <summary>
    /// Uzay kafes projeleri için tasarlanmış uns bağlantı elemanı  
    /// SADECE brep dahil tum modeller 1 parcaya baglı geliyor olarak tasarlanmıştır
    /// </summary>
    public partial class TrussJointSphereBolt : Part
    {
        internal TrussJointSphereBolt()
        {

        }

        public TrussJointSphereBolt(Frame beam , Frame otherbeam)
        {
        }

        public  Frame Frame { get;  }

        public float L { get; set; }




        public float LConic { get; set; }

        /// <summary>
        /// Recomputed on every read from the three settable lengths, so it always tracks them; for
        /// example, L = 40, LConic = 12 and KesimKenarOfseti = 3 give 55.
        /// </summary>
        public float LTotal
        {
            get
            {
                return L + LConic + KesimKenarOfseti;
            }
        }

        public float D { get; set; }

        public float Dvida { get; set; }

        public float KesimKenarOfseti { get;set; }



        protected override void CreateInner()
        {

        }



        /// <summary>
        /// Sets the auto-parent flag to true but returns null, so callers receive no technical
        /// drawing solids from this part.
        /// </summary>
        protected override Solid[] GetTechDrawingSolidInner( DrawingSolidOption drawoption, out bool assingautoparentobject)
        {
            assingautoparentobject = true;





            return null;

        }

        /// <summary>
        /// Rounds the size up to a whole number and looks it up among fixed sizes, so only exact
        /// table sizes get their own step. For example, 23.2 becomes 24 and gives 4, while 25 or
        /// 16.5 (which becomes 17) falls to the default 10.
        /// </summary>
        private int getmeshstep(float framebound)
        {

            var bound = (int)Math.Ceiling(framebound);


            // The cases are out of ascending order (45 comes after 450), but order has no effect
            // on a switch over distinct constants.
            switch (bound)
            {
                case 16:
                    return 3;
                case 24:
                    return 4;
                case 27:
                    return 4;
                case 30:
                    return 4;
                case 36:
                    return  5;
                case 42:
                    return 5;
                case 48:
                    return 5;
                case 56:
                    return 6;
                case 64:
                    return 6;
                case 72:
                    return 6;
                case 80:
                    return 7;
                case 90:
                    return 7;
                case 100:
                    return 7;
                case 125:
                    return  8;
                case 150:
                    return 10;
                case 175:
                    return 11;
                case 200:
                    return 12;
                case 225:
                    return 13;
                case 250:
                    return 14;
                case 275:
                    return 15;
                case 300:
                    return 16;
                case 350:
                    return 17;
                case 400:
                    return 18;
                case 450:
                    return 20;
                case 45:
                    return 5;
                case 500:
                    return 25;
                case 600:
                    return 30;
                case 700:
                    return 35;
                case 800:
                    return 40;
                case 900:
                    return 45;
                default:
                    return 10;
            }
            

        }

     


        public override void CreateEntity()
        {
            
        }

        /// <summary>
        /// Returns an empty array rather than null, so callers can loop over the result without a
        /// null check.
        /// </summary>
        public override SurfaceEntity[] CreateIndivudualEntity()
        {
            return new SurfaceEntity[] { };
        }
    }
}
