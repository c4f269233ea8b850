/*
 * ColdForm subtype of EnkesitKosuluBase storing four _oran/_sınır pairs (bt, ht, ct, dt) and two
 * _oran values (db, cb) each with upper and lower bounds; the flag reports true and the ratio 0.
 */
using BinarySaver;
using ZENTEZO.Structures.FrameSections.ColdForm;
using System.Runtime.CompilerServices;

namespace Designer.EarthQuake.Enkesit
{
    public sealed class EnkesitKosuluColdForm : EnkesitKosuluBase
    {
        public float bt_oran, bt_sınır;
        public float ht_oran, ht_sınır;
        public float ct_oran, ct_sınır;
        public float dt_oran, dt_sınır;

        /// <summary>
        /// Unlike the pairs above, db and cb carry two bounds, _sınırüst and _sınıralt, instead of
        /// a single _sınır value.
        /// </summary>
        public float db_oran, db_oran_sınırüst, db_oran_sınıralt;
        public float cb_oran, cb_oran_sınırüst, cb_oran_sınıralt;

        /// <summary>
        /// Returns true for every instance, whatever the stored values.
        /// </summary>
        public override bool EnkesitKoşuluSağlandı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override float GetSafeRatio()
        {
            return 0;
        }
    }
}
