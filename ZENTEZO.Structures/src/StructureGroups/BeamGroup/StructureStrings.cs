/*
 * Holds the fixed texts the structure groups show: four error messages about extend options and
 * intersecting lines, and two tray labels.
 */
namespace ZENTEZO.Structures.Strings
{
    /// <summary>
    /// Messages the structure groups show.
    /// </summary>
    public static class StructureStrings
    {
        /// <summary>
        /// These are const, so any caller in another assembly keeps the old text until it is
        /// rebuilt.
        /// </summary>
        public const string NewOptionUsed = "This extend option is not handled.";
        public const string ShouldHaveIntersection = "The lines should intersect.";
        public const string StartExtendOptionsCannotBeNull = "The start extend option cannot be empty.";
        public const string EndExtendOptionsCannotBeNull = "The end extend option cannot be empty.";
        public const string ClumbingRoofTray = "Roof tray";
        public const string ClumbingWallTray = "Wall tray";
    }
}
