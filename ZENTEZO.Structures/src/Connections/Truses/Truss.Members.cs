using SectionDesigner;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public partial class TrussColumnTwoTopConnection
    {
        /// <summary>
        /// The column, the two truss tops and the beam between the columns, as the connection's
        /// parameters see them.
        /// </summary>
        public TrussMemberInfo Column1 { get; set; } = new TrussMemberInfo();
        public TrussMemberInfo Beam1 { get; set; } = new TrussMemberInfo();
        public TrussMemberInfo Beam2 { get; set; } = new TrussMemberInfo();
        public Frame Beam { get; set; }

        /// <summary>
        /// Total force of the truss pins the column top carries; each bottom plate takes half.
        /// </summary>
        public double TotalpinTotalForce { get; set; }
    }

    /// <summary>
    /// A member of a truss connection as its parameters see it: its section and the parameters
    /// that place it.
    /// </summary>
    public class TrussMemberInfo
    {
        public GeometricSection SectionData { get; set; }

        public ConnectionCreaterParameterBase[] CreaterParameters { get; set; } = new ConnectionCreaterParameterBase[0];
    }
}
