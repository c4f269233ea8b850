#pragma warning disable

using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Runtime.CompilerServices;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Elements;
using CoreApi.FrameAxis;
using System.Collections.Generic;
using ZENTEZO.FiniteElements.Springs;

namespace ZENTEZO.FiniteElements
{

    public class FrameFE : FiniteElement
    {

        public FrameState State;

        public bool StartCustomRelease;

        public bool EndCustomRelease;

        public byte stagrno;

    public bool RigidElements2; public bool RigidElements3;

        public int FrameFeno;

        public float AxisRotateAngle;

        internal NodeFE node1;

        internal NodeFE node2;

        private FrameSectionFE section;

        private FrameSectionFE section2;

        private FrameEndRelease startRelease;

        private FrameEndRelease endRelease;

        public bool OnlyTension;

        /// <summary>
        /// Because this field is nullable, null and 0 stay separate values, and a reader has to
        /// check for a value before using the number.
        /// </summary>
        private float? elasticFoundationFactorK;

        public bool IsUsedBuckling;

        internal List<LoadCase> CompressionLimitedCases;

        /// <summary>
        /// The initializer runs before either constructor body, so both constructors start with an
        /// empty cache. Because it is keyed by LoadCase, it holds at most one FrameResult per case.
        /// </summary>
        internal Dictionary<LoadCase, FrameResult> sonuctut = new Dictionary<LoadCase, FrameResult>();

        /// <summary>
        /// This field starts false for both constructors unless set afterwards.
        /// </summary>
        public bool IsShearForceEnable = false;

        private double length;

        /// <summary>
        /// NoInlining keeps each member as its own call frame, so it appears by name in stack
        /// traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameFE(IPhysicalElement fiizkseleleman, NodeFE node1, NodeFE node2, FrameSectionFE sec,
            MaterialFE malzeme, FrameAxis axis)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FrameFE()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReplaceNodes(Dictionary<NodeFE, NodeFE> nodesdata)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {

        }

        public NodeFE Node1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (NodeFE)default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        public NodeFE Node2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (NodeFE)default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        public FrameSectionFE Section
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (FrameSectionFE)default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        public FrameSectionFE Section2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (FrameSectionFE)default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        public FrameEndRelease StartEndRelese
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (FrameEndRelease)default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        public FrameEndRelease EndEndRelese
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (FrameEndRelease)default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Null and 0 are distinct here, so assigning 0 is not the same as clearing the factor.
        /// </summary>
        public float? ElasticFoundationFactor_K
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (float?)default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        public Vector3d Axis1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Vector3d)default; }
        }

        public Vector3d Axis2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Vector3d)default; }
        }

        public Vector3d Axis3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Vector3d)default; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CacheResult(LoadCase loadcase)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveResult(LoadCase loadcase)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearResults()
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PrepeareElement()
        {

        }


        public FrameAxis FrameAxis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (FrameAxis)default; }
        }

        public Vector3d StartGraphicPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Vector3d)default; }
        }


        public Vector3d EndGraphicPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Vector3d)default; }
        }

        /// <summary>
        /// AddLoad() with no arguments passes an empty array. AddLoad(null) passes a null array,
        /// not an array holding one null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddLoad(params Load[] loads)
        {

        }

        /// <summary>
        /// The same params rule as AddLoad applies: no arguments give an empty array, and a bare
        /// null gives a null array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddSprings(params Spring[] springs)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveSprings(params Spring[] springs)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
        {
            return (LoadTek)default;
        }

        /// <summary>
        /// Default values on an override come from the static type at the call site. A call through
        /// a FiniteElement reference therefore uses the base declaration's default for
        /// usestagedanalysis, not the one written here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDisplacementIndex()
        {
            return (int[])default;
        }

        public override NodeFE[] Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (NodeFE[])default; }
        }

        public override int NodeCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (int)default; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetStiffnesMatrix(LoadCaseBase loadcase, float framebendingscale)
        {
            return (Matrix)default;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix)
        {
            return (Matrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetMassMatrix()
        {
            return (Matrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetGeometricMatris(LoadCase loadcase, double compressionscale = 1)
        {
            return (Matrix)default;
        }

        /// <summary>
        /// This overload takes the force before the load case, the reverse of the LoadCase-first
        /// overload. Because the parameter types differ, swapping the arguments fails to compile
        /// instead of quietly selecting the other overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix GetGeometricMatris(double bucklingforce, LoadCase loadcaseforstate)
        {
            return (Matrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FrameStateStiffnes GetStateStiffness(LoadCaseBase loadcase)
        {
            return (FrameStateStiffnes)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetStateStiffnessFactor(LoadCaseBase loadcase, FrameStateStiffnes statestifnes)
        {
            return (double)default;
        }

        /// <summary>
        /// The default of 1 for bendingsale is compiled into each calling site, so changing it here
        /// leaves already-built callers passing the old value until they are rebuilt.
        /// GetStiffnesMatrix has no default for its scale, so every call there states one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase, float bendingsale = 1)
        {
            return (Matrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix GetMassMatrixLocal(bool Isyayılıkütle)
        {
            return (Matrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix GetGeometricMatrisLocal(LoadCase loadcase, double normalforcescale = 1)
        {
            return (Matrix)default;
        }

        /// <summary>
        /// Argument order is force first, then load case, mirroring the GetGeometricMatris overload
        /// that takes a force.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix GetGeometricMatrisLocal(double T, LoadCase loadcaseforstate)
        {
            return (Matrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetBucklingForce(LoadCase loadcase)
        {
            return (double)default;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetBucklingForce(LoadCase loadcase, FrameStateStiffnes statestifnes)
        {
            return (double)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetAxialForce(LoadCase loadcase)
        {
            return (double)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetCombinationAxialForce(LoadCombination combination)
        {
            return (double)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SymmetricMatrix CreateStiffnessMatrix(double first, double second)
        {
            return (SymmetricMatrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SymmetricMatrix CreateFoundationStiffnessMatrix(double first, double second, float? factor1, float? factor2)
        {
            return (SymmetricMatrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BaseMatrix CreateReleasedStiffnessMatrix(double first, double second, float? factor1, float? factor2, float? factor3, float? factor4)
        {
            return (BaseMatrix)default;
        }

        /// <summary>
        /// C# requires all twelve out terms to be assigned on every return path, so any new early
        /// exit must still set each one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetStiffnessTerms(LoadCaseBase loadcase, out double term1, out double term2, out double term3, out double term4, out double term5, out double term6, out double term7, out double term8, out double term9, out double term10, out double term11, out double term12)
        {
            term1 = default;
            term2 = default;
            term3 = default;
            term4 = default;
            term5 = default;
            term6 = default;
            term7 = default;
            term8 = default;
            term9 = default;
            term10 = default;
            term11 = default;
            term12 = default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Matrix GetTransformationMatrix()
        {
            return (Matrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Matrix GetRotationMatrix()
        {
            return (Matrix)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Matrix CreateTransformationMatrix(Vector3d? startPoint, Vector3d? endPoint)
        {
            return (Matrix)default;
        }

        public double Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (double)default; }
        }

        /// <summary>
        /// As with GetDisplacement, the usestagedanalysis default a caller gets depends on the
        /// static type of the reference it calls through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector GetLocalDisplacement(LoadCase loadcase, bool usestagedanalysis = true)
        {
            return (Vector)default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameResult GetResult(LoadCase loadcase)
        {
            return (FrameResult)default;
        }

        /// <summary>
        /// A call with only a load case binds to the one-parameter overload, because C# prefers the
        /// candidate that needs no omitted optional arguments. This overload is reached only when a
        /// scale or the force flag is passed explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameResult GetResult(LoadCase loadcase, float bendingscale = 1f, bool iscalculateforce = true)
        {
            return (FrameResult)default;
        }

        /// <summary>
        /// Both out stresses must be assigned on every return path, including any early exit added
        /// later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateBucklingStress(LoadCase result, out double stress2, out double stress3)
        {
            stress2 = default;
            stress3 = default;
        }
    }
}
#pragma warning restore
