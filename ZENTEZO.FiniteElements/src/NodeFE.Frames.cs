using System.Collections.Generic;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements
{
    public partial class NodeFE
    {
        /// <summary>
        /// A node at the position, made for the given model object.
        /// </summary>
        public NodeFE(Vector3d position, IPhysicalElement owner) : this(position)
        {
            this.Position = position;
            this.OwnerElement = owner;
        }

        /// <summary>
        /// The model object (frame, plate...) the node was made for.
        /// </summary>
        public IPhysicalElement OwnerElement { get; set; }

        [System.NonSerialized]
        private Dictionary<LoadCase, Vector> displacements;

        /// <summary>
        /// Keeps the node's displacements for the load case.
        /// </summary>
        public void SetDisplacement(LoadCase loadcase, Vector displacement)
        {
            if (displacements == null) displacements = new Dictionary<LoadCase, Vector>();
            displacements[loadcase] = displacement;
        }

        /// <summary>
        /// Keeps a result of the node for the load case (under the case's name).
        /// </summary>
        public void AddResult(LoadCase loadcase, object result)
        {
            AddResultMaping(loadcase.Name, result);
        }

        /// <summary>
        /// Writes the node's six displacements for the case into disp, from dispstartindex on.
        /// </summary>
        public void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true, int dispstartindex = 0)
        {
            loadcase.GetDisplacment(this.index).CopyTo(disp, dispstartindex);
        }
    }
}

namespace ZENTEZO.FiniteElements
{
    using ZENTEZO.Graphics;

    public partial class NodeFE
    {
        private static readonly Vector3d[] dofaxes = { Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis };

        /// <summary>
        /// Direction of each of the node's six degrees of freedom (Dx, Dy, Dz, Rx, Ry, Rz) in
        /// global axes; the node's axes are the global axes.
        /// </summary>
        public Vector3d[] DofAxes
        {
            get { return dofaxes; }
        }
    }
}
