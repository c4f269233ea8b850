/*
 * Internal enum marking a label as İnner, First or Last; İnner is the default.
 */
namespace CadDrawing.CadEntities
{
    internal enum LabelPosition
    {
        İnner,
        First,
        Last
    }
}
