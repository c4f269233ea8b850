using System.Linq;
using System.Collections.Generic;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Springs;

namespace ZENTEZO.FiniteElements
{
    public partial class NodeFE
    {
        /// <summary>
        /// Location of the node in global coordinates.
        /// </summary>
        public Vector3d Position { get; set; }

        public double X => Position.X;
        public double Y => Position.Y;
        public double Z => Position.Z;

        /// <summary>
        /// Lumped mass of the node for each FreedomType (Dx, Dy, Dz, Rx, Ry, Rz).
        /// </summary>
        public double[] Mass = new double[6];

        /// <summary>
        /// Elements (and node holders) attached to the node, filled by
        /// FeStructure.CreateNodeConnectedElements; null until the node is prepared.
        /// </summary>
        public List<object> ConnectedElemenets;

        /// <summary>
        /// Rotational springs of the node about its X and Y axes (0: none).
        /// </summary>
        public double XRotationSpring;
        public double YRotationSpring;

        readonly List<Spring> springs = new List<Spring>();

        /// <summary>
        /// Springs given on the node (NodeSpring: a support on springs).
        /// </summary>
        public Spring[] Springs => springs.ToArray();

        public void AddSprings(params Spring[] springs)
        {
            this.springs.AddRange(springs);
        }

        public void RemoveSprings(params Spring[] springs)
        {
            foreach (var spring in springs)
                this.springs.Remove(spring);
        }

        /// <summary>
        /// Makes the node ready for a new calculation: its list of connected elements starts empty.
        /// </summary>
        internal void PrepeareToCalculate()
        {
            ConnectedElemenets = new List<object>();
        }

        /// <summary>
        /// Adds the node loads of the case into the global load vector at the node's degrees of
        /// freedom.
        /// </summary>
        internal void CalculateLoadVector(FeStructure yapı, LoadCaseStatic loadcase, double[] results)
        {
            if (loadsdict == null || !loadsdict.TryGetValue(loadcase, out var loads)) return;
            foreach (var load in loads)
                load.CalculateLoadGlobalAndInsertGlobal(this, results);
        }

        /// <summary>
        /// Number of the node in the structure (FeStructure.CreateNodeConnectedElements, from 0).
        /// </summary>
        public int GlobalNodeNumber => NodeId;

        /// <summary>
        /// The node's six places (Dx .. Rz) in vectors of six values a node.
        /// </summary>
        public int[] GetDofIdex() => Enumerable.Range(GlobalNodeNumber * 6, 6).ToArray();

        /// <summary>
        /// The node's equations, -1 where held.
        /// </summary>
        public int[] GetDisplacementeIndex() => index;

        /// <summary>
        /// On the foundation node (FeStructure.Foundation): the nodes standing on it.
        /// </summary>
        public BaseAssignment BaseAssigment { get; set; }
    }

    public class BaseAssignment
    {
        public NodeFE[] Nodes;
    }
}
