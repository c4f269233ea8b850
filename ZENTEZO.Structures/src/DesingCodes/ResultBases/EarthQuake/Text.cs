using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.Structures.DesingCodes.ResultBases.EarthQuake
{
    /// <summary>
    /// Labels the earthquake results are written out with.
    /// </summary>
    internal static class Text
    {
        public const string Kat = "Kat";

        public const string Result = "Sonuç";

        /// <summary>
        /// The direction as it is written in the results: "X Yönü", "Y Yönü", "Z Yönü".
        /// </summary>
        public static string Translate(this CaseDirection direction)
        {
            return direction + " Yönü";
        }
    }
}
