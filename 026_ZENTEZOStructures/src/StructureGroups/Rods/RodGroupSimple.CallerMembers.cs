namespace ZENTEZO.Structures.StructureGroups.Rods
{
    // Values the callers of RodGroupSimple set and read under these names.
    public partial class RodGroupSimple
    {
        public bool SettingsSetted { get; set; }
    }
}
