namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    // The stored settings of a truss part as older files hold them (StringDataReader reads them).
    public abstract partial class GeneralTrussPart
    {
        /// <summary>
        /// Which end of the chords the part starts at.
        /// </summary>
        public EndPointType Direction { get; set; }

        /// <summary>
        /// Per member: whether it exists (1) or not (0).
        /// </summary>
        public byte[] ExistanceClauses { get; private set; } = new byte[0];

        public void SetExistanceClauses(byte[] clauses)
        {
            ExistanceClauses = clauses ?? new byte[0];
        }

        /// <summary>
        /// From which sides the bolted and the welded joints of the members are reached.
        /// </summary>
        public string[] ScrewedAccessDirections { get; set; } = new string[0];
        public string[] WelededAccessDirections { get; set; } = new string[0];

        public GroupSetterInformation GroupSetterinformation { get; set; }
    }

    /// <summary>
    /// An end of a chord.
    /// </summary>
    public enum EndPointType
    {
        Start,
        End
    }

    /// <summary>
    /// How a group places its members: the section, material and orientation choices (each given
    /// for the three member kinds).
    /// </summary>
    public class GroupSetterInformation
    {
        public int[] Sections = new int[3];
        public int[] Materials = new int[3];
        public int[] Orientations = new int[3];
    }
}
