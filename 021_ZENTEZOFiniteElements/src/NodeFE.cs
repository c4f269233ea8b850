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

        [NonSerialized]
        internal object Tag;

        [NonSerialized]
        public int indexinternaluse;

        [NonSerialized]
        public bool IsUsed;

        public int NodeId;

        public int PhsicalNodeId;

        public Dictionary<LoadCase, List<NodeLoad>> loadsdict;

        public NodeRestraint Restraint;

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
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeFE CreateCopy()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeFE[] GetConnectedNodes()
        {
            return null;
        }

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
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeLoad[] GetAllLoads()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLoadExist()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddLoadsInternal(params NodeLoad[] loads)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLoad(params NodeLoad[] loads)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLoad(NodeLoad load)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveLoad(params NodeLoad[] loads)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsContainSpring()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StoreDisplacements(double[] displacements)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector GetDisplacement(LoadCase loadcase)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector GetDisplacement(LoadCombination loadcase)
        {
            return null!;
        }

        public FiniteElement[] ConnectedElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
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
            return true;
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
            return null;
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
            return null!;
        }
    }
}
