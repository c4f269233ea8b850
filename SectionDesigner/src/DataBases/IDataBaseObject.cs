namespace DataBases
{
    /// <summary>
    /// The kinds of object kept in the program's databases (sections, materials, bolts...).
    /// </summary>
    public enum DataBaseObjectType
    {
        steel_section,
        FrameMaterial,
        RebarMaterial,
        Weld,
        BoltAssembly,
        Bolt,
        Nut,
        WasherBase,
        BoltMaterial,
    }

    /// <summary>
    /// An object kept in a database: reports its kind, its group (code) and its name, by which it
    /// is found again.
    /// </summary>
    public interface IDataBaseObject
    {
        void GetDataBaseId(out DataBaseObjectType tip, out string groupname, out string name);
    }
}
