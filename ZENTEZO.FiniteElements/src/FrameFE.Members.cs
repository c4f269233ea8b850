using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Springs;

namespace ZENTEZO.FiniteElements
{
    public partial class FrameFE
    {
        /// <summary>
        /// Name the method logger and the error messages give for this class.
        /// </summary>
        private static readonly string _classLogger = nameof(FrameFE);

        /// <summary>
        /// Nodes the element was last given (by the constructor, a node setter or ReplaceNodes).
        /// </summary>
        private NodeFE _orjnode1;
        private NodeFE _orjnode2;

        private FrameAxis _frameaxis;

        /// <summary>
        /// True once the constructor has set the element's nodes, section, axis and material.
        /// </summary>
        private bool _ffeset;

        /// <summary>
        /// Frame loads assigned to this element.
        /// </summary>
        internal List<FrameLoad> Loadlist = new List<FrameLoad>();

        /// <summary>
        /// Springs laid along this element.
        /// </summary>
        private List<FrameSpring> _Lrayllist = new List<FrameSpring>();

        /// <summary>
        /// End modifiers: buckling releases and the transformation between the end nodes and the
        /// graphic (offset) end points.
        /// </summary>
        public MemberEndModifiers Modifiers { get; set; }

        /// <summary>
        /// Global gravity direction (-Z) in the element's local axes 1, 2, 3; set by
        /// <see cref="CalculateLocalAxis"/>.
        /// </summary>
        internal Vector3d GLk;
        internal double Localx;
        internal double Localy;
        internal double Localz;

        /// <summary>
        /// Works out the local axes from the end nodes and the gravity components along them.
        /// </summary>
        internal void CalculateLocalAxis()
        {
            CalculateLocalAxes(Node1.Position, Node2.Position, out var x, out var y, out var z);
            var gravity = new Vector3d(0, 0, -1);
            Localx = x.Dot(gravity);
            Localy = y.Dot(gravity);
            Localz = z.Dot(gravity);
            GLk = new Vector3d(Localx, Localy, Localz);
        }

        /// <summary>
        /// Local axes of a member from start to end: axis 1 along the member; axis 3 is the
        /// section's depth direction, global Z turned square to the member (global X for a
        /// vertical member); axis 2 = axis 3 x axis 1, so that bending about axis 2 is about the
        /// section's major axis (M2, with I2) as the design checks read it.
        /// </summary>
        internal static void CalculateLocalAxes(Vector3d start, Vector3d end, out Vector3d x, out Vector3d y, out Vector3d z)
        {
            x = (end - start).Normalize();
            var up = Math.Abs(x.Z) > 0.999999 ? new Vector3d(1, 0, 0) : new Vector3d(0, 0, 1);
            z = (up - x * up.Dot(x)).Normalize();
            y = z.Cross(x);
        }

        /// <summary>
        /// Transformation of end forces from global to local axes (6 x 6).
        /// </summary>
        public Matrix<double> GlobalToLocal
        {
            get { return Matrix<double>.Build.DenseOfArray(CreateGlobalToLocalMatrix6x6().Data); }
        }

        /// <summary>
        /// Rebuilds the end transformation of the modifiers; with offsets it takes the rigid end
        /// offsets of the releases, else the end nodes themselves.
        /// </summary>
        public void UpdateTransformationMatrixAtEnd(bool withoffsets)
        {
            var matrix = withoffsets
                ? CreateNodeToGraphicPointMatrix(StartGraphicPoint - Node1.Position, EndGraphicPoint - Node2.Position)
                : CreateNodeToGraphicPointMatrix(null, null);
            Modifiers.TransformationAtEnds = Matrix<double>.Build.DenseOfArray(matrix.Data);
        }

        /// <summary>
        /// End forces (6) of the element in its local axes at the given end node.
        /// </summary>
        public double[] GetForceInLocalForNode(LoadCase loadcase, NodeFE node)
        {
            var result = GetResult(loadcase);
            var force = node == Node1 ? result.StartEndForce : result.EndEndForce;
            return force.Data;
        }

        /// <summary>
        /// Internal forces (Fx, Fy, Fz, Mx, My, Mz) at station 0..7 along the element.
        /// </summary>
        public ZENTEZO.Numerics.LinearAlgebra.Vector GetDisplacements(LoadCase loadcase, int station)
        {
            return GetResult(loadcase).CalculateForceAtRelativeDistance(station / 7.0);
        }

        /// <summary>
        /// Static result of the element for the load case.
        /// </summary>
        internal Results.FrameResultStatic FrameResultStatic(LoadCase loadcase)
        {
            return new Results.FrameResultStatic(this, loadcase);
        }

        public override Load[] GetLoads(LoadCase loadcase)
        {
            return Loadlist.Where(x => x.LoadPattern == loadcase).ToArray<Load>();
        }

        /// <summary>
        /// Caches the element's result for the case; temperature gets the temperature changes of the
        /// case's temperature loads on this element.
        /// </summary>
        public override void CalculateForces(LoadCase loadcase, out double[] temperature, int node1id, int node2id)
        {
            temperature = Loadlist.OfType<TemperatureLoad>().Where(x => x.LoadPattern == loadcase).Select(x => (double)x.DeltaTemperature).ToArray();
            CacheResult(loadcase);
        }
    }
}
