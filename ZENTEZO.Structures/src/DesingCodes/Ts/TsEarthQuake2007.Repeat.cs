/*
 * Builds the 2007 Turkish earthquake code's seismic loads on a structure from its
 * TsEarthquakeInfo2007 settings. CreateResponseSpectrumLoads makes one modal case and EX and EY
 * response spectrum cases on it, tabulating Sar(T) through Calculate_Sar. Calculate_Sar takes R
 * from Rx or Ry, which read the structure types held in Info. Before the cases are returned,
 * TsEsdegerDeprem2007 rescales them against the equivalent static base shears.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Walls;
using System.Windows.Media.Media3D;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Deprem yuku hesaplayan class.
    /// </summary>
    public class TsEarthQuake2007 : EartQuakeCodeBase
    {
        internal TsEarthQuake2007()
        {
        }
       
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TsEarthQuake2007(Structure yapı, CodeGroup group, TsEarthquakeInfo2007 info) : base(yapı, group, info)
        {
            // The typed settings are kept here as well; Rx, Ry, Calculate_Sar and the spectrum
            // table all read this field.
            Info = info;
        }

        /// <summary>
        /// The parameterless constructor leaves this null, so reading Rx, Ry or Calculate_Sar
        /// before it is set throws NullReferenceException.
        /// </summary>
        public TsEarthquakeInfo2007 Info;

        /// <summary>
        /// Deprem Hesabı İleitmler
        /// </summary>
        /// <returns></returns>
        public override bool IsContainEarthQuakeForce()
        {
            // Always true: this code always reports that it carries earthquake forces.
            return true;
        }

        public override double? GetDepremAltKotuYüksekliği()
        {
            // The result is null, so callers using "?? 0", such as CreateSeismicLoadResultant,
            // take a base level of 0.
            return default;
        }

        public override SpectrumBase GetSpectrum()
        {
            return default;
        }

        public override float GetMassEksantiriste()
        {
            // A result of 0 is what the EX and EY cases receive as their Eksantiriste.
            return default;
        }

        internal override float GetStatic_ATorsion_EksantirsteScale()
        {
            return default;
        }

        public override void ControlDeflection(LoadCaseResponseSpectrumBZ depremyükü)
        {
        }

        public override CodeInfoBase GetEaCodeInfo()
        {
            return default;
        }

        public override ZENTEZO.FiniteElements.States.FeaState GetState()
        {
            return default;
        }

        /// <summary>
        /// Reads of these six properties give 0, and values written to them are discarded.
        /// </summary>
        public double KesmeX { get => default; set => _ = value; }

        public double KesmeX_Yaklasık { get => default; set => _ = value; }

        public double KesmeY { get => default; set => _ = value; }

        public double KesmeY_Yaklasık { get => default; set => _ = value; }

        public double MomentX { get => default; set => _ = value; }

        public double MomentY { get => default; set => _ = value; }

        public override DepremStandart StandartType => DepremStandart.TDY2007;

        /// <summary>
        /// R of each direction comes from that direction's structure type, through Info.GetRvalue.
        /// </summary>
        public override double Rx => Info.GetRvalue(Info.StructureTypeX);

        public override double Ry => Info.GetRvalue(Info.StructureTypeY);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            // The modal case and the EX and EY response spectrum cases (CQC) of Sar(T) (TDY 2007,
            // 2.8), tabulated every 0.01 s to 10 s (each soil class's TA and TB among them) with the
            // given TA and TB; the modal base shears raised to β (0.80, 0.90) of the equivalent
            // ones (2.8.5, TsEsdegerDeprem2007). The code gives no states.
            newstates = null;
            var modal = new LoadCaseModal { Name = "MODAL" };
            // This is a grid of 1001 periods, 0 to 10 s in steps of 0.01, plus Info.Ta and
            // Info.Tb. For example, a Ta of 0.125 adds a point between 0.12 and 0.13. Distinct
            // drops a value that is already present, and OrderBy keeps the table ascending.
            var periods = Enumerable.Range(0, 1001).Select(i => i * 0.01).Concat(new double[] { Info.Ta, Info.Tb }).Distinct().OrderBy(t => t).ToArray();
            // Both cases share the same modal case and the same period array; the flag x picks the
            // direction whose R Calculate_Sar uses.
            LoadCaseResponseSpectrum create(string name, CaseDirection direction, bool x) => new LoadCaseResponseSpectrum(modal, direction)
            {
                Name = name,
                CombinationType = ModeCombinationType.CQC,
                SpectrumPeriods = periods,
                SpectrumAccelerations = periods.Select(t => Calculate_Sar(x, t)).ToArray(),
            };
            // EX comes first and EY second; the scaling lambda returns its shears in the same
            // order, { vx, vy }.
            var cases = new[] { create("EX", CaseDirection.X, true), create("EY", CaseDirection.Y, false) };
            var equivalent = new TsEsdegerDeprem2007 { Yapı = Yapı, Info = Info };
            // For each block handed in, the equivalent static loads are computed and only their X
            // and Y base shears are returned; the other outputs are discarded.
            equivalent.ScaleToEquivalent(solver, cases, block => { equivalent.CreateSeismicLoads(out var vx, out var vy, out _, out _, out _, out _, equivalent.GetDepremAltKotuYüksekliği() ?? 0, block); return new[] { vx, vy }; });
            // The modal case comes first, ahead of the two spectrum cases built on it.
            return new LoadCaseBase[] { modal, cases[0], cases[1] };
        }

        /// <summary>
        /// TBDY2007 Şekil 2.1'i döndürürür
        /// </summary>
        /// <param name="xdirection"></param>
        /// <param name="T"></param>
        /// <returns>(m/sn2)</returns>
        public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
        {
            // Sar = A(T) g / Ra(T) (TDY 2007, 2.4), with the user's R or that of the direction.
            return Info.calculate_Ra(T, xdirection, userR ?? (xdirection ? Rx : Ry));
        }

        /// <summary>
        /// TBDY2007 - Madde 2.7-2007'ye göre hesaplanır.
        /// </summary>
        /// <param name="xdirection"></param>
        /// <param name="T"></param>
        /// <returns></returns>
        public override double Calculate_SarBodrum(bool xdirection, double T)
        {
            // A result of 0 is returned for every direction and period.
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
            return default;
        }

        protected override void CalculateInner()
        {
        }

        public override double Calculate_Sarvertical(double T)
        {
            return default;
        }

        public override double Column_ShearWallRatio()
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

        private float calculatekapasiteçarpan(StructureType tip)
        {
            return default ;
        }
    }
}
