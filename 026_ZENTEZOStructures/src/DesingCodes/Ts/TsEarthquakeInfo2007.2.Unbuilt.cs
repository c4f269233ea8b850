using ZENTEZO.Structures.DesingCodes.CodeInfos;

// Members of TsEarthquakeInfo2007 that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from TsEarthquakeInfo2007.2.cs.
namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public partial class TsEarthquakeInfo2007
    {
    public double calculateA_t(double T, double? st = null)
    {
        return Etki_B_TablosuDegerleri.InterpolateA_t(ZeminSınıfı, T, Ta, Tb, ye, st, A0, I, Cz, DepremZeminGerilmeArttırım);
    }

    /// <summary>
    /// The xdirection argument is not read; Rx is used unless Ruser is given.
    /// </summary>
    public double calculate_Ra(double T, bool xdirection, double? Ruser = null)
    {
        double num = Rx;

        if (Ruser.HasValue)
        {
            num = Ruser.Value;
        }

        return Etki_B_TablosuDegerleri.InterpolateSar(ZeminSınıfı, num, T, Ta, Tb, ye, A0, I, Cz, DepremZeminGerilmeArttırım);
    }

    }
}
