namespace ZENTEZO.Structures.StructureGroups.RBeams
{
    // Members RBeam.cs calls that no file declared.
    public partial class RBeam
    {
        /// <summary>
        /// Gives the new beam this beam's points and name.
        /// </summary>
        void GenerateCopyConstructor(RBeam beam)
        {
            beam.StartPoint = StartPoint;
            beam.EndPoint = EndPoint;
            beam.Name = Name;
        }

        /// <summary>
        /// Moves the beam's points as the copy moves points.
        /// </summary>
        public void ApplyCopyData(CopyOperations.CopyData data)
        {
            StartPoint = data.TransformVector(StartPoint);
            EndPoint = data.TransformVector(EndPoint);
        }
    }
}

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Names of the model's menu operations, by desk.
    /// </summary>
    public static class SelectionDesks
    {
        public static class MenuOperations
        {
            public const string RBEAM = "RBEAM";
        }
    }
}

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Names of the groups of the model tree the groups are listed under.
    /// </summary>
    public static class TreeElementOrder
    {
        public const string Mainprofiles = "Mainprofiles";
        public const string Trusses = "Trusses";
    }
}
