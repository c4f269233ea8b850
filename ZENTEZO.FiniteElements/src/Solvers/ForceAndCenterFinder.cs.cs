/*
 * Collects the nodal forces of one static load case as the solver would see them, and where they
 * act. FindResult fills a vector, sized by the given unknown count, with the case's element loads
 * and then with each node's loads. It then reads each numbered node's first three index entries as
 * the X, Y and Z unknowns and keeps the nonzero entries. The result holds parallel arrays of
 * forces and node positions for each direction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Solvers
{
    public class ForceAndCenterFinder
    {
        public ForceAndCenterFinder(FeStructure structure)
        {
            Structure = structure;
        }

        /// <summary>
        /// The case's loads as the solver puts them on the free degrees of freedom (the elements'
        /// loads and the node loads), numbered (bilinmeyensayısı unknowns); in each direction the
        /// nodes that take a force, with the force and the node's place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ForceCenterResult FindResult(FeStructure yapı, LoadCaseStatic loadcase, int bilinmeyensayısı)
        {
            // The vector has one entry per unknown, so every non-negative node index must be below
            // bilinmeyensayısı.
            var vector = new double[bilinmeyensayısı];
            loadcase.CalculateLoadVector(yapı, yapı.GetElementsAll(), vector);
            foreach (var node in yapı.Nodes)
                node.CalculateLoadVector(yapı, loadcase, vector);
            var forces = new[] { new List<double>(), new List<double>(), new List<double>() };
            var locations = new[] { new List<Vector3d>(), new List<Vector3d>(), new List<Vector3d>() };
            // Nodes with a null index are left out.
            foreach (var node in yapı.Nodes.Where(n => n.index != null))
                for (int d = 0; d < 3; d++)
                {
                    // A negative index marks a direction with no unknown. Such a direction is
                    // skipped, and so is a zero entry, so a node loaded only in Z appears in
                    // ForceZ alone.
                    if (node.index[d] < 0 || vector[node.index[d]] == 0) continue;
                    // forces[d] and locations[d] grow together, so entry k of ForceX belongs to
                    // the node at LocationsX[k].
                    forces[d].Add(vector[node.index[d]]);
                    locations[d].Add(node.Position);
                }
            return new ForceCenterResult
            {
                ForceX = forces[0].ToArray(), ForceY = forces[1].ToArray(), ForceZ = forces[2].ToArray(),
                LocationsX = locations[0].ToArray(), LocationsY = locations[1].ToArray(), LocationsZ = locations[2].ToArray(),
            };
        }

        public FeStructure Structure {[MethodImpl(MethodImplOptions.NoInlining)]get;[MethodImpl(MethodImplOptions.NoInlining)]set;}
    }

    /// <summary>
    /// Each direction has a force array and a location array of equal length, filled by FindResult.
    /// </summary>
    public class ForceCenterResult
    {

        public ForceCenterResult()
        {

        }

        private double[] forceValuesX;
        private double[] forceValuesY;
        private double[] forceValuesZ;
        public Vector3d[] LocationsX { get; set; }
        public Vector3d[] LocationsY { get; set; }
        public Vector3d[] LocationsZ { get; set; }
        public double[] ForceX { get; set; }
        public double[] ForceY { get; set; }
        public double[] ForceZ { get; set; }
    }
}
