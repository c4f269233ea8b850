/*
 * Declares a partial CodeInfoBase subclass whose parameterless constructor does no work.
 */
namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public partial class TsEarthquakeInfo2007 : ZENTEZO.Structures.DesingCodes.CodeInfos.CodeInfoBase
    {
        public TsEarthquakeInfo2007()
        {
        }

    }


}
