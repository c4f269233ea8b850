using ZENTEZO.Structures.StructureElements;

namespace KesitHesap.Conn
{
    /// <summary>
    /// How the reports name a model element.
    /// </summary>
    internal static class Localization
    {
        /// <summary>
        /// The element's name with its id, e.g. "C1 (12)".
        /// </summary>
        internal static string NmId(StructureElement elm) => $"{elm.Name} ({elm.Id})";
    }
}
