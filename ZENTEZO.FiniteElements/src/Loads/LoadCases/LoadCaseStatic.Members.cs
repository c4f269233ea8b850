using System.Collections.Generic;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public partial class LoadCaseStatic
    {
        /// <summary>
        /// Directions in which the self weight is made automatically (CreateAutomaticLoad).
        /// </summary>
        public AutomaticSelfWeightInfo AutomaticSelfWeight { get; set; } = new AutomaticSelfWeightInfo();

        /// <summary>
        /// Loads of the case grouped by the node, frame or shell they act on.
        /// </summary>
        public List<NodeLoadGroup> NodeLoads { get; } = new List<NodeLoadGroup>();
        public List<FrameLoadGroup> FrameLoads { get; } = new List<FrameLoadGroup>();
        public List<ShellLoadGroup> ShellLoads { get; } = new List<ShellLoadGroup>();

        /// <summary>
        /// Frame loads made automatically (self weight, snow, wind); always added to the load
        /// vector.
        /// </summary>
        public List<FrameLoadGroup> AutomaticLoads { get; } = new List<FrameLoadGroup>();

        /// <summary>
        /// The automatic load (snow, wind, temperature) the case makes on the structure each time
        /// it is solved (CreateAutomaticLoad).
        /// </summary>
        public AutomaticLoads.AutomaticLoad AutomaticLoad { get; set; }

        /// <summary>
        /// Makes the self-weight load of every element of the structure for this case, scaled by
        /// the factor, and adds it to the element.
        /// </summary>
        private void CreateOrUpdateAutomatikLoad_SelfWeight(FeStructure yapı, float selfweightfactor)
        {
            new AutomaticLoads.AutomaticSelfWeightLoad(selfweightfactor).CreateAutomaticLoad(yapı, this);
        }
    }

    /// <summary>
    /// Self-weight directions of a static case.
    /// </summary>
    public class AutomaticSelfWeightInfo
    {
        public bool ValueX;
        public bool ValueY;
        public bool ValueZ;
    }

    /// <summary>
    /// The loads of one case on one node.
    /// </summary>
    public class NodeLoadGroup
    {
        public NodeFE Node;
        public List<Load> Loads = new List<Load>();

        public NodeLoadGroup(NodeFE node) { Node = node; }

        /// <summary>
        /// Copy on another node, every load scaled; loads flagged IsNoFlag are left out.
        /// </summary>
        public NodeLoadGroup CreateCopy(NodeFE node, double scaler, LoadAddType? modifyaddtype)
        {
            var copy = new NodeLoadGroup(node);
            copy.Loads.AddRange(ElementLoadCopier.Copy(Loads, scaler, modifyaddtype));
            return copy;
        }
    }

    /// <summary>
    /// The loads of one case on one frame.
    /// </summary>
    public class FrameLoadGroup
    {
        public FrameFE Frame;
        public List<Load> Loads = new List<Load>();

        public FrameLoadGroup(FrameFE frame) { Frame = frame; }

        public FrameLoadGroup CreateCopy(FrameFE frame, double scaler, LoadAddType? modifyaddtype)
        {
            var copy = new FrameLoadGroup(frame);
            copy.Loads.AddRange(ElementLoadCopier.Copy(Loads, scaler, modifyaddtype));
            return copy;
        }
    }

    /// <summary>
    /// The loads of one case on one shell.
    /// </summary>
    public class ShellLoadGroup
    {
        public ShellFE Shell;
        public List<Load> Loads = new List<Load>();

        public ShellLoadGroup(ShellFE shell) { Shell = shell; }

        public ShellLoadGroup CreateCopy(ShellFE shell, double scaler, LoadAddType? modifyaddtype)
        {
            var copy = new ShellLoadGroup(shell);
            copy.Loads.AddRange(ElementLoadCopier.Copy(Loads, scaler, modifyaddtype));
            return copy;
        }
    }

    static class ElementLoadCopier
    {
        internal static IEnumerable<Load> Copy(List<Load> loads, double scaler, LoadAddType? modifyaddtype)
        {
            foreach (var load in loads)
            {
                if (load.IsNoFlag) continue;
                var copy = load.CreateCopy(scaler);
                if (copy == null) continue;
                if (modifyaddtype.HasValue) copy.LoadAddType = modifyaddtype.Value;
                yield return copy;
            }
        }
    }
}
