namespace ZENTEZO.Structures.DataBases
{
    /// <summary>
    /// The section tables the program works with: European (EC3) or American shapes.
    /// </summary>
    public enum SectionDataBaseType
    {
        ShapeDatabaseEC3,
        ShapeDatabaseUSA
    }

    /// <summary>
    /// The section tables in use.
    /// </summary>
    public static class DataBaseManager
    {
        public static SectionDataBaseInfo CurrentDataBase { get; set; } = new SectionDataBaseInfo();
    }

    public class SectionDataBaseInfo
    {
        public SectionDataBaseType SectionType { get; set; } = SectionDataBaseType.ShapeDatabaseEC3;
    }
}
