using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Walls;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Deprem yuku hesaplayan class.
    /// </summary>
    public class TsEarthQuake2007 : EartQuakeCodeBase
    {
        /// <summary>
        /// Has no parameters and skips the base setup that takes a structure, group and info.
        /// </summary>
        internal TsEarthQuake2007()
        {
        }
       
        /// <summary>
        /// NoInlining keeps this constructor as its own frame in stack traces and reflection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TsEarthQuake2007(Structure yapı, CodeGroup group, TsEarthquakeInfo2007 info) : base(yapı, group, info)
        {
        }

        /// <summary>
        /// Deprem Hesabı İleitmler
        /// </summary>
        /// <returns></returns>
        public override bool IsContainEarthQuakeForce()
        {
            // This is the only member here with a fixed non-default value: earthquake force is
            // always reported as present.
            return true;
        }

        public override double? GetDepremAltKotuYüksekliği()
        {
            // Returns null, which means no lower level is given for the earthquake height.
            return default;
        }

        public override SpectrumBase GetSpectrum()
        {
            // Returns null, so code that reads spectrum values must check for null first.
            return default;
        }

        public override float GetMassEksantiriste()
        {
            // Returns 0, so no mass eccentricity is applied.
            return default;
        }

        internal override float GetStatic_ATorsion_EksantirsteScale()
        {
            // Returns 0. A scale of zero cancels any torsion eccentricity that is multiplied by
            // it.
            return default;
        }

        /// <summary>
        /// Takes no action, so no drift check is made for this load.
        /// </summary>
        public override void ControlDeflection(LoadCaseResponseSpectrumBZ depremyükü)
        {
        }

        public override CodeInfoBase GetEaCodeInfo()
        {
            // Returns null, so callers must check the result for null.
            return default;
        }

        public override ZENTEZO.FiniteElements.States.FeaState GetState()
        {
            // Returns null, so callers must not read from the state without a check.
            return default;
        }

        /// <summary>
        /// These setters throw the value away, so reading back always gives 0.
        /// </summary>
        public double KesmeX { get => default; set => _ = value; }

        public double KesmeX_Yaklasık { get => default; set => _ = value; }

        public double KesmeY { get => default; set => _ = value; }

        public double KesmeY_Yaklasık { get => default; set => _ = value; }

        public double MomentX { get => default; set => _ = value; }

        public double MomentY { get => default; set => _ = value; }

        /// <summary>
        /// Both R values read 0, so dividing by them yields infinity or NaN.
        /// </summary>
        public override DepremStandart StandartType => DepremStandart.TDY2007;

        public override double Rx => default;

        public override double Ry => default;

        /// <summary>
        /// NoInlining keeps this method as its own frame when it is examined at run time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            // The out array is set to null, so callers must check it before use.
            newstates = default;
            return default;
        }

        /// <summary>
        /// TBDY2007 Şekil 2.1'i döndürürür
        /// </summary>
        /// <param name="xdirection"></param>
        /// <param name="T"></param>
        /// <returns>(m/sn2)</returns>
        public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
        {
            // Returns 0 for any direction, period or userR, including a null userR.
            return default;
        }

        /// <summary>
        /// TBDY2007 - Madde 2.7-2007'ye göre hesaplanır.
        /// </summary>
        /// <param name="xdirection"></param>
        /// <param name="T"></param>
        /// <returns></returns>
        public override double Calculate_SarBodrum(bool xdirection, double T)
        {
            // Returns 0 for every period.
            return default;
        }

        protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {
            return default;
        }

        protected override LoadCaseBase[] CreateLoadsPreAnalysisInner(Solver solver)
        {
            return default ;
        }

        /// <summary>
        /// TBDY2007'ye göre 2.7-2007
        /// </summary>
        /// <param name="modalkesme"></param>
        /// <param name="blokeşdeğerkesme"></param>
        /// <returns></returns>
        public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
        {
            // Returns 0 for every pair of shears, so a result multiplied by this scale becomes 0.
            return default;
        }

        protected override void CalculateInner()
        {
        }

        /// <summary>
        /// Returns 0 for every period.
        /// </summary>
        public override double Calculate_Sarvertical(double T)
        {
            return default;
        }

        public override double Column_ShearWallRatio()
        {
            // Returns 0, so the ratio can never pass a positive threshold.
            return default ;
        }

        protected override LoadCombination[] CreateElementWiseLoadsInner(CodeDesignerBase codedesigner, Frame frame)
        {
            // Returns null for every frame.
            return default ;
        }

        public override LoadCombination[] CreateElementWiseLoads(CodeDesignerBase codedesigner, ZENTEZO.Structures.Connections.DetailBase detail)
        {
            // Returns null for every detail.
            return default;
        }

        private float calculatekapasiteçarpan(StructureType tip)
        {
            // Returns 0 for every structure type.
            return default ;
        }
    }
}
