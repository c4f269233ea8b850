/*
 * Sealed EnkesitKosuluBase subtype holding the NonRijit_Oran/NonRijit_Sınır and
 * Rijit_Oran/Rijit_Sınır pairs beside the inherited fields.
 */
using BinarySaver;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures;
using System.Runtime.CompilerServices;

namespace Designer.EarthQuake.Enkesit
{
    public sealed class EnkesitKosulu : EnkesitKosuluBase
    {
        public float NonRijit_Oran;
        public float NonRijit_Sınır;
        public float Rijit_Oran;
        public float Rijit_Sınır;

        /// <summary>
        /// Returns true for every instance, whatever values the four fields hold.
        /// </summary>
        public override bool EnkesitKoşuluSağlandı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Yields 0 regardless of the stored _Oran and _Sınır values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override float GetSafeRatio()
        {
            return 0;
        }
    }
}
