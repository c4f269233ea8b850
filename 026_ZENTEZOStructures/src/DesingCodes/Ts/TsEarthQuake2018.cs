using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.States;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Deprem yuku hesaplayan class.
    /// </summary>
    public partial class TsEarthQuake2018 : EartQuakeCodeBase
    {
        /// <summary>
        /// Has no parameters and skips the base setup that takes a structure, group and info.
        /// </summary>
        internal TsEarthQuake2018()
        {
        }
       
        /// <summary>
        /// NoInlining keeps this constructor as its own frame in stack traces and reflection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TsEarthQuake2018(Structure yapı, CodeGroup group, TsEarthquakeInfo2018 info) : base(yapı, group, info)
        {
        }

        /// <summary>
        /// Gives the first member of Binayüksekliksınıfı, the enum's default value.
        /// </summary>
        public Binayüksekliksınıfı BinaYükseklikSınıfı => default;


        public override SpectrumBase GetSpectrum()
        {
            // Returns null, so code that reads spectrum values must check for null first.
            return default;
        }

        public override SpectrumBase GetVerticalSpectrum()
        {
            // Returns null, so callers must handle a missing vertical spectrum.
            return default;
        }

        public override double? GetDepremAltKotuYüksekliği()
        {
            // Returns null, which means no lower level is given for the earthquake height.
            return default;
        }

        public override float GetMassEksantiriste()
        {
            // Returns 0, so no mass eccentricity is applied.
            return default;
        }

        public override CodeInfoBase GetEaCodeInfo()
        {
            // Returns null, so callers must check the result for null.
            return default;
        }

        internal override float GetStatic_ATorsion_EksantirsteScale()
        {
            // Returns 0. A scale of zero cancels any torsion eccentricity that is multiplied by
            // it.
            return default;
        }

       
        /// <summary>
        /// Returns 0 for every story. Any nonzero drift measured against this limit will exceed it.
        /// </summary>
        private double CalculateMaxDeflectionlimit(Story kat)
        {
            return default ;
        }

        /// <summary>
        /// Takes no action, so no drift check is made for this load.
        /// </summary>
        public override void ControlDeflection(LoadCaseResponseSpectrumBZ depremyükü)
        {
        }

        /// <summary>
        /// Both the limit and Ch come back as 0 for any story and direction.
        /// </summary>
        private double calculatesecontorderlimit(Story kat, CaseDirection dir, out double Ch)
        {
            Ch = default;
            return default ;
        }

        private void createstate()
        {
        }

        /// <summary>
        /// Returns null, so callers must not read from the state without a check.
        /// </summary>
        public override ZENTEZO.FiniteElements.States.FeaState GetState()
        {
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
        public override DepremStandart StandartType => DepremStandart.TBDY2018;

        public override double Rx => default;

        public override double Ry => default;

        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            // The out array is set to null, so callers must check it before use.
            newstates = default;
            return default;
        }

        private void setmafsallısisteminfo()
        {
        }

        private bool containslab(ZENTEZO.Structures.StructureElements.StructureElement[] els)
        {
            // Always returns true, whatever array is passed in, even an empty or null one.
            return true;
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

        /// <summary>
        /// (SI)(m/sn2)
        /// </summary>
        /// <param name="xdirection"></param>
        /// <param name="T"></param>
        /// <returns></returns>
        public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
        {
            // Returns 0 for any direction, period or userR.
            return default;
        }

        /// <summary>
        /// TBDY2007 Şekil 2.1'i döndürürür
        /// </summary>
        /// <param name="xdirection"></param>
        /// <param name="spectrum"></param>
        /// <param name="T"></param>
        /// <returns></returns>
        public double Calculate_Sar(bool xdirection, TDY2018Spectrum spectrum, double T, double? userR = null)
        {
            // Returns 0 even when a spectrum is passed in.
            return default;
        }

        public override double Calculate_Sarvertical(double T)
        {
            // Returns 0 for every period.
            return default ;
        }

        protected override LoadCaseBase[] CreateLoadsPreAnalysisInner(Solver solver)
        {
            // Returns null, so no load cases are added before analysis.
            return default ;
        }

        private LoadCaseModal createdüşeymodal()
        {
            // Returns null, so no vertical modal case is built.
            return default ;
        }

        /// <summary>
        /// BBMETRMY madde 2.7'ye göre hesaplanır.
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
        /// Returns 0, so the ratio can never pass a positive threshold.
        /// </summary>
        public override double Column_ShearWallRatio()
        {
            return default ;
        }

        protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {
            // Returns null, so no load cases are added after analysis.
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

        private float calculatescale(Frame frame, float D, CerceveTıpı cercevetipi, CaprazTıpı capraztipi)
        {
            // Returns 0 for every input, so any force multiplied by this scale becomes 0.
            return default ;
        }

        private Binayüksekliksınıfı GetBinayüksekliksınıfı()
        {
            // Gives the first member of the enum every time.
            return default;
        }
    }
}
