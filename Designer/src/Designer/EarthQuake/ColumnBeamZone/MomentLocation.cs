/*
 * Names where a moment is taken: the column's center or its side.
 */
namespace Designer.EarthQuake.ColumnBeamZone
{
    public enum MomentLocation
    {
        ColumnCenter = 0,
        ColumnSide = 1,
    }
}
