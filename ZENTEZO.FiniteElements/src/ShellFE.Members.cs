using System;
using System.Linq;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements
{
    public abstract partial class ShellFE : iLoadableFE
    {
        /// <summary>
        /// Corner points of the shell (see <see cref="GetPoints"/>).
        /// </summary>
        private Vector3d[] points;

        /// <summary>
        /// Loads assigned to the shell.
        /// </summary>
        public Load[] SomeLoads;

        /// <summary>
        /// End forces of the shell in its last solved state, six values per node in node order.
        /// </summary>
        public Vector ElementVectorR;

        /// <summary>
        /// Six degrees of freedom per node.
        /// </summary>
        public int DOFsNumber => NodeCount * 6;

        /// <summary>
        /// The nodes as a quadrilateral: a triangle repeats its third node.
        /// </summary>
        public NodeFE[] Shell4Nodes => NodeCount == 4 ? Nodes : new[] { Nodes[0], Nodes[1], Nodes[2], Nodes[2] };

        /// <summary>
        /// Element triad: its rows are local axes 1, 2 and 3 in global coordinates, so it turns a
        /// global vector into local components.
        /// </summary>
        public Matrix matTriad => new Matrix(new double[,]
        {
            { Axis.axis1.x, Axis.axis1.y, Axis.axis1.z },
            { Axis.axis2.x, Axis.axis2.y, Axis.axis2.z },
            { Axis.axis3.x, Axis.axis3.y, Axis.axis3.z },
        });

        /// <summary>
        /// Local axis 1 of the shell in global coordinates.
        /// </summary>
        public Vector GetLocalAxis()
        {
            return new Vector(Axis.axis1.x, Axis.axis1.y, Axis.axis1.z);
        }

        /// <summary>
        /// Area of the shell: half the length of the summed corner cross products.
        /// </summary>
        public double Area
        {
            get
            {
                var p = Nodes.Select(x => x.Position).ToArray();
                var sum = Vector3d.Zero;
                for (int i = 0; i < p.Length; i++)
                    sum += p[i].Cross(p[(i + 1) % p.Length]);
                return sum.Length / 2;
            }
        }

        /// <summary>
        /// Unit normal of the shell from its first three nodes (right-hand order).
        /// </summary>
        public Vector3d Normal => (Nodes[1].Position - Nodes[0].Position).Cross(Nodes[2].Position - Nodes[0].Position).Normalize();

        /// <summary>
        /// Spreads a load per unit area, given by its three global components, to the nodes: each
        /// node takes an equal share of the area on its three translations.
        /// </summary>
        public Matrix LoadOrientationMatrix
        {
            get
            {
                var m = new Matrix(DOFsNumber, 3);
                var share = Area / NodeCount;
                for (int i = 0; i < NodeCount; i++)
                    for (int k = 0; k < 3; k++)
                        m[i * 6 + k, k] = share;
                return m;
            }
        }

        /// <summary>
        /// Lumped mass: an equal share of the shell's mass (unit weight / g x thickness x area) on
        /// the three translations of each node.
        /// </summary>
        public override Matrix GetMassMatrix()
        {
            var m = new Matrix(DOFsNumber, DOFsNumber);
            double share = Malzeme.BirimHacimAgırlık / Calculate.Gravity * Kesit.h_membrane * Area / NodeCount;
            for (int i = 0; i < NodeCount; i++)
                for (int k = 0; k < 3; k++)
                    m[6 * i + k, 6 * i + k] = share;
            return m;
        }

        /// <summary>
        /// The end forces of the last solved state per node (six values each).
        /// </summary>
        public Vector[] SonHaliElementVectorR()
        {
            var r = ElementVectorR ?? new Vector(DOFsNumber);
            return r.Split(NodeCount);
        }

        /// <summary>
        /// Value at the centre of a four-node shape from its node values: each shape function is
        /// 1/4 there, so it is the mean of the node vectors.
        /// </summary>
        public Vector DortGenSekilMomentBul(Vector[] nodevalues)
        {
            var result = new Vector(nodevalues[0].Count);
            for (int i = 0; i < nodevalues.Length; i++)
                for (int j = 0; j < result.Count; j++)
                    result[j] += nodevalues[i][j] / nodevalues.Length;
            return result;
        }

        /// <summary>
        /// Removes a surface load from the loads of the shell.
        /// </summary>
        public void RemoveSurfaceLoad(ShellLoad load)
        {
            if (SomeLoads != null)
                SomeLoads = SomeLoads.Where(x => x != load).ToArray();
        }

        /// <summary>
        /// Soil stress under the shell: the vertical forces of its own springs (the soil under it)
        /// for the case and for the self-weight case over the shell area; gives the total, the
        /// number of cases summed, and the two shares.
        /// </summary>
        public Vector CalculateZeminGerilmesi(LoadCase loadcase, LoadCase selfweight)
        {
            var area = Area;
            double q(LoadCase c)
            {
                var all = c.GetDisplacment();
                double force = 0;
                foreach (var spring in Springs)
                {
                    var k = spring.CalculateSpringStiffNess(out int[] index, this);
                    for (int i = 2; i < index.Length; i += 6)
                        if (index[i] >= 0) force -= k[i] * all[index[i]];
                }
                return force / area;
            }
            var qcase = q(loadcase);
            var qself = selfweight == loadcase ? 0 : q(selfweight);
            return new Vector(qcase + qself, selfweight == loadcase ? 1 : 2, qcase, qself);
        }

        /// <summary>
        /// Stiffness in global axes from the local one: Rᵀ K R with R the global-to-local
        /// transformation.
        /// </summary>
        protected Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix, Matrix rn)
        {
            return Matrix.Transpose(rn) * localmatrix * rn;
        }
    }
}
