using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements.Foundation;
using Genel;

namespace Metraj
{
    public static partial class MetrajBA
    {
        #region Foundation

        /// <summary>
        /// Radye çevresini poligon olarak tutan sınıf.
        /// </summary>
        public class TemKarsBilPoligon : TemKarsBil
        {
            /// <summary>
            /// The slab's plan outline.
            /// </summary>
            List<Vec2> cevre;

            /// <summary>
            /// The slab's openings' plan outlines.
            /// </summary>
            internal List<List<Vec2>> Delikler = new List<List<Vec2>>();

            TemKarsBilPoligon() { }

            internal TemKarsBilPoligon(List<Vec2> cevre, double ZAlt, double ZUst, TemelOzellik Ozellik, object Fnd) : base(ZAlt, ZUst, Ozellik, Fnd)
            {
                this.cevre = cevre;
            }

            #region Methods

            #region Public

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override List<Vec2> Cevre()
            {
                // Returns the stored list itself, so a caller that changes it changes this
                // polygon's outline.
                return cevre;
            }

            #endregion

            #region Static

            /// <summary>
            /// Radyenin noktalarından yeni bir poligon oluşturur.
            /// </summary>
            /// <param name="radye"></param>
            /// <param name="ZOnem"></param>
            /// <returns></returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static TemKarsBilPoligon Yeni(MatSlab radye, List<double> ZOnem = null)
            {
                TemKarsBilPoligon yeni=new TemKarsBilPoligon();
                // Each call makes its own list, so two polygons built from the same slab never
                // share an outline.
                yeni.cevre = new List<Vec2>();
                
                // Points are copied in the slab's own order, so the polygon's winding follows
                // its outline; an empty point list gives an empty outline.
                var Spl3DPoints = radye.Bound.GetPoints();
                for (int i = 0; i < Spl3DPoints.Length; i++)
                {
                    // Only X and Y are kept and Z is dropped, giving the plan outline.
                    yeni.cevre.Add(new Vec2(Spl3DPoints[i].X,Spl3DPoints[i].Y));   
                }
                foreach (var delik in radye.Holes ?? new ZENTEZO.Structures.StructureElements.SurfaceElements.Wire[0])
                    yeni.Delikler.Add(delik.GetPoints().Select(p => new Vec2(p.X, p.Y)).ToList());

                return yeni;
            }

            #endregion
              
            #endregion

        }

        #endregion
    }
}
