/*
 * Declares an eight-node solid finite element that derives from FiniteElement, with one property
 * per node and overrides for loads, springs, self-weight, geometric, mass and stiffness matrices,
 * displacement indices and node listing. Nothing passes through any member as written: getters and
 * matrix methods return default, setters and the load and spring methods discard their arguments,
 * and the constructor hands only the physical element and material to the base constructor without
 * storing the eight nodes.
 */
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Numerics;
using ZENTEZO.Graphics;
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;


namespace ZENTEZO.FiniteElements
{
    public class Solid8FE : FiniteElement
    {
        #region properties
        private NodeFE n1;
        /// <summary>
        /// Reads give default(NodeFE) and writes are dropped, so a value set here is never read
        /// back. The same holds for Node2 through Node8.
        /// </summary>
        public NodeFE Node1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private NodeFE n2;
        public NodeFE Node2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private NodeFE n3;
        public NodeFE Node3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private NodeFE n4;
        public NodeFE Node4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private NodeFE n5;
        public NodeFE Node5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private NodeFE n6;
        public NodeFE Node6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private NodeFE n7;
        public NodeFE Node7
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        private NodeFE n8;
        public NodeFE Node8
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Only fizikseleleman and malzeme reach the FiniteElement base constructor. The parameters
        /// n1 to n8 share their names with the backing fields and hide them here, and they are not
        /// assigned to those fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solid8FE(IPhysicalElement fizikseleleman, NodeFE n1, NodeFE n2, NodeFE n3, NodeFE n4, NodeFE n5, NodeFE n6, NodeFE n7, NodeFE n8, MaterialFE malzeme) :
      base(fizikseleleman, malzeme)
        {
        }
        #endregion Constructors
        #region Methods
        /// <summary>
        /// Accepts any number of loads through params, including none, and keeps none of them.
        /// AddSprings and RemoveSprings below behave the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddLoad(params Loads.Load[] loads)
        {


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddSprings(params Springs.Spring[] springs)
        {


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveSprings(params Springs.Spring[] springs)
        {


        }
        /// <summary>
        /// Returns default for any load pattern and scale, so no self-weight load is built for this
        /// element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Loads.LoadTek CreateSelfWeightLoad(Loads.LoadCases.LoadCaseStatic pattern, float scale)
        {
            return default;
        }
        /// <summary>
        /// compressionscale defaults to 1, and the result is default whatever the load case or
        /// scale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetGeometricMatris(Loads.LoadCases.LoadCase loadcase, double compressionscale = 1)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetMassMatrix()
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateForces()
        {

        }
        /// <summary>
        /// Returns default, which is null for an int array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDisplacementIndex()
        {
            return default;
        }
        /// <summary>
        /// Nodes and NodeCount return default, null and zero, so callers see no nodes even after
        /// construction.
        /// </summary>
        public override NodeFE[] Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }
        public override int NodeCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }
        /// <summary>
        /// The global stiffness method, the local one and the local-to-global conversion each
        /// return default whatever their inputs. In the local method, bendingsale defaults to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetStiffnesMatrix(Loads.LoadCases.LoadCaseBase loadcase, float framebendingscale)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetStiffnesMatrixLocal(Loads.LoadCases.LoadCaseBase loadcase, float bendingsale = 1)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix)
        {
            return default;
        }
        #endregion Methods
    }
}
