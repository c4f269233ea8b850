/*
 * Declares a two-member enumeration with no explicit underlying values.
 */
namespace Doc.SteelResults
{
    public enum ResultType
    {
        /// <summary>
        /// Listed first, so it is value zero and the enum's default.
        /// </summary>
        SingleLocation,
        BadResults,
    }
}
