/*
 * Declares what every concrete finite element must provide: its nodes, a stiffness matrix in local
 * form with a conversion to global axes, a direct global stiffness, a mass matrix, a geometric
 * matrix for a load case, and a self-weight load. Subclasses supply these computations. This part
 * holds only a few shared flags and references alongside those declarations.
 */
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Shapes;
using System.ComponentModel;
using CoreApi.Attributes;
using System;
using System.Runtime.CompilerServices;
using CoreApi;
using FeMesher;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Results;

namespace ZENTEZO.FiniteElements
{
    public abstract partial class FiniteElement : AssignableElement, IStringInfoObject
    {
        /// <summary>
        /// NonSerialized makes serializers that honour this attribute skip the reference, so it is
        /// not carried through such a round trip.
        /// </summary>
        [NonSerialized]
        private IPhysicalElement physicalElement;
        public bool IsLumpMass = false;
        public bool IsZeroMass = false;
        private MaterialFE material;
        public FiniteElementGroup ParentGroup;
        #region Abstract Members

        public abstract NodeFE[] Nodes { get; }
        public abstract int NodeCount { get; }

        /// <summary>
        /// The scale parameter defaults to 1, so callers that omit it get an unscaled local matrix.
        /// </summary>
        public abstract Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase,float bendingsale=1);
        /// <summary>
        /// solution için local koordinat ile calculiyo fakat son halinde dönüşterilmesi lazım o nedenle bu fonksyon kullanılarak dönüştürüldü sonunda
        /// </summary>
        public abstract Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix);
        /// <summary>
        /// Unlike the local variant, this scale has no default and must always be passed.
        /// </summary>
        public abstract Matrix GetStiffnesMatrix(LoadCaseBase loadcase, float framebendingscale);

        public abstract Matrix GetMassMatrix();

        /// <summary>
        /// Takes a LoadCase rather than LoadCaseBase, and its scale is a double defaulting to 1,
        /// unlike the float scales above.
        /// </summary>
        public abstract Matrix GetGeometricMatris(LoadCase loadcase, double compressionscale = 1);
        /// <summary>
        /// Static, so one value is shared by every element instance.
        /// </summary>
        public static bool AutoStiffnesTut = false;
        public Matrix restut;
        public abstract Loads.LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale);

        #endregion
        /// <summary>
        /// Internal, so only code in this assembly can set it.
        /// </summary>
        internal int StageIndex;

        #region Methods
        #endregion


        /// <summary>
        /// Converts Global load to localload for given loadcase. Also transforms distribuited forces to concentred forces.
        /// </summary>
        /// <param name="loadcase">Active load case</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculateLoadGlobal(LoadCaseStatic loadcase, LoadCaseBase state)
        {
            return null;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateLoadGlobalAndInsertGlobalLoad(LoadCaseStatic loadcase, LoadCaseBase feastate, double[] globaloads, LoadAddType? loadtype=null)
        {

        }
    }
}
