using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;

namespace ZENTEZO.FiniteElements.Groups
{
    public partial class FrameGroup
    {
        private NodeFE node1;
        private NodeFE node2;
        private FrameSectionFE section;

        /// <summary>
        /// Local axes 1, 2 and 3 of the group (unit vectors), set by findelementaxis.
        /// </summary>
        private Vector3d x, y, z;

        /// <summary>
        /// Works out the local axes from the positions of Node1 and Node2.
        /// </summary>
        private void findelementaxis()
        {
            FrameFE.CalculateLocalAxes(node1.Position, node2.Position, out x, out y, out z);
        }

        /// <summary>
        /// A group of frame elements already made, in order from the first one's first node to the
        /// last one's second node (a member split at the nodes on it).
        /// </summary>
        public FrameGroup(IPhysicalElement fizikseleleman, FrameFE[] elements)
            : this(fizikseleleman, elements[0].Node1, elements[elements.Length - 1].Node2, elements[0].Section, elements[0].Malzeme)
        {
            groupElements = elements;
            _nodes = elements.Select(e => e.Node1).Concat(new[] { Node2 }).ToArray();
            SplitCount = elements.Length;
        }

        /// <summary>
        /// Number of elements the mesh splits the group into.
        /// </summary>
        public int SplitCount { get; set; } = 1;

        /// <summary>
        /// The effective length factors K of the member about its axes 2 and 3 that the last
        /// buckling analysis found (BucklingLengthFinder); null where it found none.
        /// </summary>
        public double? BucklingFactor2 { get; set; }

        public double? BucklingFactor3 { get; set; }

        /// <summary>
        /// Nodes of the last mesh, from Node1 to Node2.
        /// </summary>
        private NodeFE[] _nodes;

        /// <summary>
        /// End nodes in the order GetSortedNodes gave them first.
        /// </summary>
        private NodeFE[] right_to_left;

        /// <summary>
        /// Frame elements of the last mesh, from Node1 to Node2.
        /// </summary>
        internal FrameFE[] Frames
        {
            get { return groupElements?.OfType<FrameFE>().ToArray(); }
        }

        internal FrameFE FirstElement
        {
            get { return Frames.First(); }
        }

        internal FrameFE LastElement
        {
            get { return Frames.Last(); }
        }

        /// <summary>
        /// Sections sampled along the group, each with the elements of the interval it starts.
        /// </summary>
        internal FrameSectionFE[] Sections;

        /// <summary>
        /// Raised when the group drops results of a step (e.g. its mesh), so they are made again.
        /// </summary>
        public event Action<AnalyzeSteps> StructuralReset;

        protected void OnStructuralReset(AnalyzeSteps step)
        {
            StructuralReset?.Invoke(step);
        }
    }

    /// <summary>
    /// Steps of an analysis whose results a change can drop.
    /// </summary>
    public enum AnalyzeSteps
    {
        Meshing
    }

    public partial class FrameGroup
    {
        /// <summary>
        /// The cases the group's results are read under.
        /// </summary>
        public FrameGroupResults Results => new FrameGroupResults(Frames[0].Parent);

        /// <summary>
        /// The group's forces (local axes: Fx, Fy, Fz, Mx, My, Mz) under the case at the relative
        /// distances along it.
        /// </summary>
        public void GetLocalForceVector(LoadCase loadcase, float[] relativedistances, out ZENTEZO.Numerics.LinearAlgebra.Vector[] forces, bool calculateforces)
        {
            forces = new Results.FrameResultGroup(this, loadcase, calculateforces).CalculateForcesMultiPoint(relativedistances.Select(d => (double)d).ToArray());
        }
    }

    public class FrameGroupResults
    {
        public FrameGroupResults(FeStructure structure)
        {
            LoadCasesCollection = structure.LoadCases.OfType<LoadCase>().Select(c => (object)new LoadCombo(c)).Concat(structure.LoadManager.LoadCombinations).ToList();
        }

        /// <summary>
        /// The structure's cases, as the combinations take them (LoadCombo), and its combinations.
        /// </summary>
        public System.Collections.Generic.List<object> LoadCasesCollection { get; }
    }
}
