/*
 * The 2018 earthquake code. It reads R for each direction from Info's building types and builds
 * the reduced design spectrum from TDY2018Spectrum. CreateResponseSpectrumLoads returns a modal
 * case and the EX and EY spectrum cases, scaled to equivalent loads through a TsEsdegerDeprem2018
 * that shares this code's Yapı and Info. Calculate_Sar divides Sae·g by Info.calculate_Ra. Most
 * other overrides return default values, GetState among them, so this code supplies no states.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.States;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Deprem yuku hesaplayan class.
    /// </summary>
    public partial class TsEarthQuake2018 : EartQuakeCodeBase
    {
        internal TsEarthQuake2018()
        {
        }
       
        /// <summary>
        /// NoInlining keeps this constructor from being inlined by the JIT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TsEarthQuake2018(Structure yapı, CodeGroup group, TsEarthquakeInfo2018 info) : base(yapı, group, info)
        {
            Info = info;
        }

        /// <summary>
        /// Always the enum's default value.
        /// </summary>
        public Binayüksekliksınıfı BinaYükseklikSınıfı => default;


        public override SpectrumBase GetSpectrum()
        {
            return new TDY2018Spectrum(this);
        }

        public override SpectrumBase GetVerticalSpectrum()
        {
            return default;
        }

        public override double? GetDepremAltKotuYüksekliği()
        {
            // The basement's top level; null without a basement.
            return Info.BodrumKatVarmı ? Info.BodrumKatÜstKotu : (double?)null;
        }

        public override float GetMassEksantiriste()
        {
            return default;
        }

        public override CodeInfoBase GetEaCodeInfo()
        {
            return Info;
        }

        internal override float GetStatic_ATorsion_EksantirsteScale()
        {
            return default;
        }

       
        private double CalculateMaxDeflectionlimit(Story kat)
        {
            return default ;
        }

        public override void ControlDeflection(LoadCaseResponseSpectrumBZ depremyükü)
        {
        }

        private double calculatesecontorderlimit(Story kat, CaseDirection dir, out double Ch)
        {
            Ch = default;
            return default ;
        }

        private void createstate()
        {
        }

        /// <summary>
        /// Returns null.
        /// </summary>
        public override ZENTEZO.FiniteElements.States.FeaState GetState()
        {
            return default;
        }

        /// <summary>
        /// These properties discard what is assigned and always read 0.
        /// </summary>
        public double KesmeX { get => default; set => _ = value; }

        public double KesmeX_Yaklasık { get => default; set => _ = value; }

        public double KesmeY { get => default; set => _ = value; }

        public double KesmeY_Yaklasık { get => default; set => _ = value; }

        public double MomentX { get => default; set => _ = value; }

        public double MomentY { get => default; set => _ = value; }

        public override DepremStandart StandartType => DepremStandart.TBDY2018;

        /// <summary>
        /// R of the direction's building type (TBDY 2018, Table 4.1).
        /// </summary>
        public override double Rx => GetR(Info.BuildingTypeX);

        public override double Ry => GetR(Info.BuildingTypeY);

        /// <summary>
        /// R.Value throws InvalidOperationException if the building type yields no R.
        /// </summary>
        static double GetR(Ea2018BuildType type)
        {
            TsEarthquakeInfo2018.CalculateValuesFromBuildingType(type, out var R, out _);
            return R.Value;
        }

        /// <summary>
        /// The modal case and the EX and EY response spectrum cases (CQC) of the reduced design
        /// spectrum SaR(T) (TBDY 2018, 4.8), tabulated every 0.02 s to 10 s with the corners TA and
        /// TB; the code gives no states. Their modal base shears are raised to γE (0.80, 0.90) of the
        /// equivalent ones of the dominant modes' periods (4.8.4.1, TsEsdegerDeprem2018).
        /// </summary>
        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            newstates = null;
            // The spectrum cases are built on this modal case. The result lists the modal case
            // first, then EX and EY.
            var modal = CreateModalLoadCase();
            var spectrum = new TDY2018Spectrum(this);
            // Periods run from 0 to 10 s in steps of 0.02 (501 values), plus TA and TB. Distinct
            // drops a corner that equals a grid value exactly, and the list is then sorted
            // ascending.
            var periods = Enumerable.Range(0, 501).Select(i => i * 0.02).Concat(new[] { spectrum.TA, spectrum.TB }).Distinct().OrderBy(t => t).ToArray();
            // EX passes x = true and EY passes false, so each case uses its own direction's R in
            // SaR.
            LoadCaseResponseSpectrum create(string name, CaseDirection direction, bool x) => new LoadCaseResponseSpectrum(modal, direction)
            {
                Name = name,
                ExternalCase = false,
                CombinationType = ModeCombinationType.CQC,
                SpectrumPeriods = periods,
                SpectrumAccelerations = periods.Select(t => Calculate_Sar(x, spectrum, t)).ToArray(),
            };
            var cases = new[] { create("EX", CaseDirection.X, true), create("EY", CaseDirection.Y, false) };
            // The equivalent calculation sees the same structure and settings as this code.
            var equivalent = new TsEsdegerDeprem2018 { Yapı = Yapı, Info = Info };
            // The case's SignLoad must be a ModalCaseResult, or the cast throws.
            double period(LoadCaseResponseSpectrum c) => ((ModalCaseResult)c.SignLoad).Period;
            // For each block, the callback computes the equivalent base shears at the basement
            // level (0 without a basement), using the two cases' periods. It returns vx and vy in
            // the same order as cases.
            equivalent.ScaleToEquivalent(solver, cases, block => { equivalent.CreateSeismicLoads(out var vx, out var vy, out _, out _, out _, out _, equivalent.GetDepremAltKotuYüksekliği() ?? 0, block, period(cases[0]), period(cases[1])); return new[] { vx, vy }; });
            return new LoadCaseBase[] { modal, cases[0], cases[1] };
        }

        private void setmafsallısisteminfo()
        {
        }

        /// <summary>
        /// Always true, whatever elements are passed.
        /// </summary>
        private bool containslab(ZENTEZO.Structures.StructureElements.StructureElement[] els)
        {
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
            // Builds a new spectrum on every call. CreateResponseSpectrumLoads instead uses the
            // overload with one shared spectrum.
            return Calculate_Sar(xdirection, new TDY2018Spectrum(this), T, userR);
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
            // SaR = Sae g / Ra (TBDY 2018, 4.8), the user's R or that of the direction.
            return spectrum.Sae(T) * ZENTEZO.FiniteElements.Calculate.Gravity / Info.calculate_Ra(T, userR ?? (xdirection ? Rx : Ry), xdirection);
        }

        public override double Calculate_Sarvertical(double T)
        {
            return default ;
        }

        /// <summary>
        /// Returns null, so no loads come from this method before analysis.
        /// </summary>
        protected override LoadCaseBase[] CreateLoadsPreAnalysisInner(Solver solver)
        {
            return default ;
        }

        private LoadCaseModal createdüşeymodal()
        {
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
            // TBDY 2018, 4.8.4.1: the modal base shear is raised to at least 0.80 of the
            // equivalent one.
            return modalkesme < 0.8 * blokeşdeğerkesme ? 0.8 * blokeşdeğerkesme / modalkesme : 1;
        }

        protected override void CalculateInner()
        {
        }

        public override double Column_ShearWallRatio()
        {
            return default ;
        }

        protected override LoadCaseBase[] CreateLoadsAfterAnalysisInner(Solver solver)
        {
            return default ;
        }

        protected override LoadCombination[] CreateElementWiseLoadsInner(CodeDesignerBase codedesigner, Frame frame)
        {
            return default ;
        }

        public override LoadCombination[] CreateElementWiseLoads(CodeDesignerBase codedesigner, ZENTEZO.Structures.Connections.DetailBase detail)
        {
            return default;
        }

        /// <summary>
        /// Always 0, whatever the frame and types.
        /// </summary>
        private float calculatescale(Frame frame, float D, CerceveTıpı cercevetipi, CaprazTıpı capraztipi)
        {
            return default ;
        }

        /// <summary>
        /// Returns the enum's default value.
        /// </summary>
        private Binayüksekliksınıfı GetBinayüksekliksınıfı()
        {
            return default;
        }
    }
}
