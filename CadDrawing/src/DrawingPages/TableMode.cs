/*
 * Enums for table kind, page size, drawing kind, page status and table mode.
 */
namespace CadDrawing.DrawingPages
{
    public enum TableType
    {
        Assembly,
        Part,
        Connection,
        General
    }
    /// <summary>
    /// Custom follows the five standard sheet sizes A0 to A4.
    /// </summary>
    public enum PageType
    {
        A0,
        A1,
        A2,
        A3,
        A4,
        Custom

    }
    public enum DrawingType
    {
        General,
        Part,
        Assembly,
        Connection,
        MultiConnection,
        GeneralArrangement,
        MultiGeneralArrangement,
        MultiPart,
        MultiAssembly
    }
    public enum PageStatus
    {
        Update,
        PartModify,
        NotUse
    }
    /// <summary>
    /// None is last, so the default TableMode is Table.
    /// </summary>
    public enum TableMode
    {
        Table,
        CombineTable,
        None
    }

}
