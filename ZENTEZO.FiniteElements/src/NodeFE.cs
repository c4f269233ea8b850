/*
 * Represents one model node: its position, restraint, the global equation numbers of its six
 * degrees of freedom in index, and its nodal loads grouped by load case in loadsdict. The load
 * methods share that dictionary, which stays null until the first load is added and is read as
 * empty while null. After a solve, GetDisplacement reads the node's six values out of a load
 * case's global displacement vector through index. GetReactionForces adds the global end forces
 * that connected frames, links and shells take at this node, then subtracts the point loads placed
 * on the node for the same case.
 */
using System.Linq;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.FiniteElements.Solvers.NonlinearSolvers;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    public partial class NodeFE : AutoSavable
    {

        public int BlockId;

        public int DiyaframId;

        /// <summary>
        /// Tag, indexinternaluse, IsUsed and masstype carry NonSerialized, so serializers that
        /// honour the attribute skip them.
        /// </summary>
        [NonSerialized]
        internal object Tag;

        [NonSerialized]
        public int indexinternaluse;

        [NonSerialized]
        public bool IsUsed;

        /// <summary>
        /// NodeId is the number ToString prints.
        /// </summary>
        public int NodeId;

        public int PhsicalNodeId;

        /// <summary>
        /// Null until the first AddLoad; every reader checks for null and then behaves as if the
        /// node had no loads.
        /// </summary>
        public Dictionary<LoadCase, List<NodeLoad>> loadsdict;

        public NodeRestraint Restraint;

        /// <summary>
        /// One entry per degree of freedom, in the order Dx, Dy, Dz, Rx, Ry, Rz; any negative entry
        /// is skipped by GetDisplacement.
        /// </summary>
        public int[] index;

        internal int StageIndex;

        [NonSerialized]
        internal MassNodeType masstype;

        internal FiniteElement[] connectedelements;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NodeFE()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeFE(Vector3d position)
        {
            Position = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeFE CreateCopy()
        {
            // The copy carries the position, a copy of the restraint (a null restraint stays
            // null), PhsicalNodeId, BlockId and DiyaframId; NodeId, index and loads are left at
            // their defaults.
            return new NodeFE(Position) { Restraint = Restraint?.CreateCopy(), PhsicalNodeId = PhsicalNodeId, BlockId = BlockId, DiyaframId = DiyaframId };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeFE[] GetConnectedNodes()
        {
            return null;
        }

        /// <summary>
        /// A link matches whichever end holds this node, and with no connected-element list the
        /// result is an empty array rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkFE[] FindLinks(NodeFE otjernode)
        {
            // The links among the elements attached to this node that join it to the other node.
            return ConnectedElemenets?.OfType<LinkFE>().Where(l => (l.Node1 == this && l.Node2 == otjernode) || (l.Node2 == this && l.Node1 == otjernode)).ToArray()
                ?? new LinkFE[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeFE[] GetLinkedNodes()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<NodeLoad> GetNodeLoadsFromCases(LoadCase loadcase)
        {
            // A stored list is returned by reference, so editing it changes the node's loads,
            // while a case with no list yields a new list that the node does not keep.
            return loadsdict != null && loadsdict.TryGetValue(loadcase, out var loads) ? loads : new List<NodeLoad>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeLoad[] GetAllLoads()
        {
            // Loads of every case are flattened into one array in the dictionary's enumeration
            // order.
            return loadsdict == null ? new NodeLoad[0] : loadsdict.Values.SelectMany(x => x).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLoadExist()
        {
            // A case whose loads have all been removed keeps an empty list, so this can be false
            // while the dictionary still has keys.
            return loadsdict != null && loadsdict.Values.Any(x => x.Count > 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddLoadsInternal(params NodeLoad[] loads)
        {
            if (loadsdict == null) loadsdict = new Dictionary<LoadCase, List<NodeLoad>>();
            foreach (var load in loads)
            {
                // Loads are filed under their own LoadPattern, and nothing checks for duplicates,
                // so the same load added twice is stored twice.
                if (!loadsdict.TryGetValue(load.LoadPattern, out var list))
                    loadsdict[load.LoadPattern] = list = new List<NodeLoad>();
                list.Add(load);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLoad(params NodeLoad[] loads)
        {
            AddLoadsInternal(loads);
        }

        /// <summary>
        /// The single-load overload reaches the same path, because params wraps the load into a
        /// one-element array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLoad(NodeLoad load)
        {
            AddLoadsInternal(load);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveLoad(params NodeLoad[] loads)
        {
            if (loadsdict == null) return;
            // Each call removes only the first matching occurrence per load, ignores loads whose
            // case has no list, and leaves emptied lists in place.
            foreach (var load in loads)
                if (loadsdict.TryGetValue(load.LoadPattern, out var list))
                    list.Remove(load);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsContainSpring()
        {
            return springs.Count > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StoreDisplacements(double[] displacements)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector GetDisplacement(LoadCase loadcase)
        {
            // Displacements of the node's six degrees of freedom; a restrained one (-1) stays 0.
            var all = loadcase.GetDisplacment();
            var disp = new Vector(6);
            // Example: index {12, 13, -1, 14, -1, -1} gives (all[12], all[13], 0, all[14], 0, 0).
            for (int i = 0; i < 6; i++)
                if (index[i] >= 0) disp[i] = all[index[i]];
            return disp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector GetDisplacement(LoadCombination loadcase)
        {
            // The combination is cast to LoadCase and then read through the overload above.
            return GetDisplacement((LoadCase)loadcase);
        }

        public FiniteElement[] ConnectedElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null connected list yields an empty array, and only entries that are
                // FiniteElement are kept.
                return ConnectedElemenets?.OfType<FiniteElement>().ToArray() ?? new FiniteElement[0];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsConnected(params FiniteElement[] elements)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiniteElement[] GetConnectedElementAll()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsReactionCalculatable(bool eliminatefoundation = false)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsConnectedFoundation()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsFoundationElement(FiniteElement element)
        {
            // A missing physical element counts as not a foundation.
            return element.PhysicalElement?.isfoundation() == true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CollectReactionData(LoadCase loadcase, out FiniteElement[] elements, out int[] indices, out Matrix[] matrices, bool eliminatefoundation = false)
        {
            elements = null;
            indices = null;
            matrices = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] GetReactionForces(LoadCase loadcase, bool eliminatefoundation = false)
        {
            // The forces the node's elements take from it (global axes; a link's as the rigid
            // frame it stands for) less the loads put on it; with eliminatefoundation the
            // foundation's elements are left out, so that a node on the foundation gives what the
            // structure above puts on it.
            var reactions = new double[6];
            // Each link is swapped for the frame from GetFrame before the FrameFE filter, so it
            // adds its forces exactly as that frame would.
            foreach (var frame in ConnectedElement.Select(e => e is LinkFE link ? link.GetFrame() : e).OfType<FrameFE>().Where(e => !eliminatefoundation || !IsFoundationElement(e)))
            {
                var forces = frame.GetEndForcesGlobal(loadcase);
                // The twelve end forces hold the Node1 end in entries 0 to 5 and the other end in
                // 6 to 11.
                int start = frame.Node1 == this ? 0 : 6;
                for (int i = 0; i < 6; i++) reactions[i] += forces[start + i];
            }
            foreach (var shell in ConnectedElement.OfType<ShellFE>().Where(e => !eliminatefoundation || !IsFoundationElement(e)))
            {
                // The local shell forces are turned into global axes by the transpose of the
                // global-to-local matrix; start is this node's place in shell.Nodes times six,
                // e.g. the third node reads from 12.
                var forces = Matrix.Transpose(shell.Axis.T_Global_to_Local(shell.NodeCount)) * shell.CalculateForces(loadcase);
                int start = Array.IndexOf(shell.Nodes, this) * 6;
                for (int i = 0; i < 6; i++) reactions[i] += forces[start + i];
            }
            var applied = new double[6];
            foreach (var load in GetNodeLoadsFromCases(loadcase).OfType<NodePointLoad>())
                load.AddTo(applied, new[] { 0, 1, 2, 3, 4, 5 });
            for (int i = 0; i < 6; i++) reactions[i] -= applied[i];
            return reactions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddElementReactions(LoadCase loadcase, double[] reactions, FiniteElement[] elements, int[] indices, Matrix[] matrices, double factor = 1.0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddDynamicReactions(LoadCase loadcase, double[] reactions, FiniteElement[] elements, int[] indices, Matrix[] matrices, double factor = 1.0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddStaticLoadReactions(LoadCaseStatic loadcase, double[] reactions, FiniteElement[] elements, int[] indices, double factor = 1.0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveInlining)]
        private int CountLinkedNodes(NodeFE[] nodes)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddVector(Vector target, Vector source)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Example: node 7 prints as "Node 7 " followed by the position's own text.
            return "Node " + NodeId + " " + Position;
        }
    }
}
