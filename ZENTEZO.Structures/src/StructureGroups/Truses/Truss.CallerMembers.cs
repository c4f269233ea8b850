using System.Linq;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using ZENTEZO.Structures.StructureGroups.Truses.TrussInnerShape;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    // Values the callers of Truss set and read under these names.
    public partial class Truss
    {
        public TrussPartCapraz Capraz { get; set; }

        public TrussPartEgik Diagonal { get; set; }

        public TrussPartDikme Dikme { get; set; }

        public string GroupName { get; set; }

        public VerticalSymetricDiagonal InnerShape { get; set; }

        public bool IsArcTruss_Parametric { get; set; }

        public bool IsFlipped { get; set; }

        public GeneralTrussPart[] Parts { get; set; }

        public bool VerticalEnd { get; set; }

        public bool VerticalStart { get; set; }

        public TrussPartZigZag Zigzag { get; set; }

        /// <summary>
        /// The truss's joint settings.
        /// </summary>
        public TrussProperties Properties { get; set; } = new TrussProperties();

        /// <summary>
        /// The joints of the truss and the connections registered at them.
        /// </summary>
        public TrussPointInfoManager PointInfoManeger { get; } = new TrussPointInfoManager();

        /// <summary>
        /// Registers the inner connections of a joint on the truss, to be made by the creater
        /// through the linker.
        /// </summary>
        public void AddInnerConnection(AutoConnections.Truses.TrussPointInfo info, AutoConnections.Truses.TrussConnectionCreater creater, Connections.ConnectionTypeLinker linker)
        {
            PointInfoManeger.Connections.Add(new TrussPointConnection { PointInfo = info, Creater = creater, Linker = linker });
        }

        /// <summary>
        /// The truss as a general chord truss (null for other trusses).
        /// </summary>
        public TrusGeneralChord GeneralBase => this as TrusGeneralChord;

        /// <summary>
        /// The truss's members that meet the frame, and (level above 1) those meeting them in turn;
        /// distinct leaves each member once.
        /// </summary>
        public System.Collections.Generic.IEnumerable<StructureElements.Frames.Frame> GetChilds(StructureElements.Frames.Frame frame, int level, bool distinct)
        {
            var childs = GetAllFrames().Where(f => f != frame && new[] { f.StartPoint, f.EndPoint }.Any(p => p.DistanceTo(frame.StartPoint) < 0.01 || p.DistanceTo(frame.EndPoint) < 0.01)).ToArray();
            var all = level > 1 ? childs.Concat(childs.SelectMany(c => GetChilds(c, level - 1, distinct)).Where(f => f != frame)) : childs;
            return distinct ? all.Distinct() : all;
        }
    }
}

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    /// <summary>
    /// The joint settings of a truss.
    /// </summary>
    public class TrussProperties
    {
        /// <summary>
        /// Corners of two trusses whose heights differ by less than this (mm) are at the same height.
        /// </summary>
        public double CornerSameHeightTolerance { get; set; } = 100;

        public bool CreateTrussInnerConnections { get; set; } = true;
    }

    /// <summary>
    /// The joints of a truss and the connections registered at them.
    /// </summary>
    public class TrussPointInfoManager
    {
        public System.Collections.Generic.List<TrussPointConnection> Connections { get; } = new System.Collections.Generic.List<TrussPointConnection>();
    }

    /// <summary>
    /// A connection registered at a truss joint: the joint, the creater and the linker making it.
    /// </summary>
    public class TrussPointConnection
    {
        public AutoConnections.Truses.TrussPointInfo PointInfo { get; set; }

        public AutoConnections.Truses.TrussConnectionCreater Creater { get; set; }

        public Connections.ConnectionTypeLinker Linker { get; set; }
    }
}
