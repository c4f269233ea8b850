/*
 * Adds private helpers and an empty constructor to a partial CodeInfoBase subclass. Each helper
 * yields only the default value of its result types, whatever it is given.
 */
using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public partial class TsEarthquakeInfo2018 : ZENTEZO.Structures.DesingCodes.CodeInfos.CodeInfoBase
    {

        /// <summary>
        /// Ignores buildtype; every out parameter must be assigned before returning, so all three
        /// get defaults.
        /// </summary>
        private void UpdateSuneklikInfo(ZENTEZO.Structures.DesingCodes.Ts.Ea2018BuildType buildtype, out ZENTEZO.Structures.DesingCodes.Ts.CerceveTıpı cercevesunek, out ZENTEZO.Structures.DesingCodes.Ts.CaprazTıpı caprazsunek, out ZENTEZO.Structures.DesingCodes.Ts.PerdeTıpı perdesunek)
        {
            cercevesunek = default(ZENTEZO.Structures.DesingCodes.Ts.CerceveTıpı);
            caprazsunek = default(ZENTEZO.Structures.DesingCodes.Ts.CaprazTıpı);
            perdesunek = default(ZENTEZO.Structures.DesingCodes.Ts.PerdeTıpı);
        }

        private ZENTEZO.Structures.DesingCodes.CodeInfos.BKS2018 GetBks()
        {
            return default(ZENTEZO.Structures.DesingCodes.CodeInfos.BKS2018);
        }

        /// <summary>
        /// Like GetBks, reads no state and returns default.
        /// </summary>
        private ZENTEZO.Structures.DesingCodes.CodeInfos.DTS2018 getdts()
        {
            return default(ZENTEZO.Structures.DesingCodes.CodeInfos.DTS2018);
        }

        public TsEarthquakeInfo2018()
        {
        }

    }
}
