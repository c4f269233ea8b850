using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    // Members of the other copy (TsEarthQuake2007.cs, left out as the repeat) that its callers use,
    // and the seismic cases CreateLoadsPreAnalysisInner lays.
    public partial class TsEarthQuake2007
    {
        public override DepremStandart StandartType => DepremStandart.TDY2007;

        private LoadCaseModal modal;

        /// <summary>
        /// The modal case and the EX and EY response spectrum cases (CQC) of Sar(T) (TDY 2007,
        /// 2.8), the modal base shears raised to β (0.80, 0.90) of the equivalent ones (2.8.5,
        /// TsEsdegerDeprem2007).
        /// </summary>
        private LoadCaseBase[] CreateResponseSpectrumCases(Solver solver)
        {
            modal = null;
            var cases = ScaledToEquivalent(solver, new[] { EkBurulmaDurumuNoKo012(true), EkBurulmaDurumuNoKo012(false) });
            return new LoadCaseBase[] { modal, cases[0], cases[1] };
        }

        /// <summary>
        /// The EX and EY cases' modal base shears raised to β of the equivalent ones (2.8.5).
        /// </summary>
        private LoadCaseResponseSpectrum[] ScaledToEquivalent(Solver solver, LoadCaseResponseSpectrum[] cases)
        {
            var equivalent = new TsEsdegerDeprem2007 { Yapı = Yapı, Info = Info };
            equivalent.ScaleToEquivalent(solver, cases, block => { equivalent.CreateSeismicLoads(out var vx, out var vy, out _, out _, out _, out _, equivalent.GetDepremAltKotuYüksekliği() ?? 0, block); return new[] { vx, vy }; });
            return cases;
        }

        /// <summary>
        /// The response spectrum case of the direction, EX or EY, on the code's modal case: Sar(T)
        /// tabulated every 0.01 s to 10 s (each soil class's TA and TB among them, and the given
        /// ones), its equivalent case the static case of that name where one is laid. Its additional
        /// torsion (eccentricity e of the storey's width, 2.7.3.1) is added by size to the modes'
        /// combined response: the larger of +e and -e, so one case holds both signs.
        /// </summary>
        private LoadCaseResponseSpectrum EkBurulmaDurumuNoKo012(bool xdirection)
        {
            modal ??= new LoadCaseModal { Name = "MODAL", ExternalCase = false };
            var periods = Enumerable.Range(0, 1001).Select(i => i * 0.01).Concat(new double[] { Info.Ta, Info.Tb }).Distinct().OrderBy(t => t).ToArray();
            var name = xdirection ? "EX" : "EY";
            return new LoadCaseResponseSpectrum(modal, xdirection ? CaseDirection.X : CaseDirection.Y)
            {
                Name = name,
                ExternalCase = false,
                CombinationType = ModeCombinationType.CQC,
                SpectrumPeriods = periods,
                SpectrumAccelerations = periods.Select(t => Calculate_Sar(xdirection, t)).ToArray(),
                Eksantiriste = GetMassEksantiriste(),
                EksantristeScaleForDesignCode = GetStatic_ATorsion_EksantirsteScale(),
                eşdeğerdepremload = Yapı.LoadManager.LoadCases.OfType<LoadCaseStatic>().FirstOrDefault(c => c.CaseType == LoadCaseType.Quake && c.Name == name),
            };
        }

        /// <summary>
        /// The equivalent seismic loads (TDY 2007 2.7, TsEsdegerDeprem2007) laid as the EX and EY
        /// cases, each in the code's state of its direction (GetState, whose storey force totals
        /// CalculateInner reads), their base shears and top forces returned.
        /// </summary>
        private LoadCaseSeismic CreateSeismicLoadResultant()
        {
            var equivalent = new TsEsdegerDeprem2007 { Yapı = Yapı, Info = Info };
            equivalent.CreateSeismicLoads(out var vx, out var vy, out _, out _, out var topx, out var topy, GetDepremAltKotuYüksekliği() ?? 0, null);
            foreach (var seismic in Yapı.LoadManager.LoadCases.OfType<LoadCaseStatic>().Where(c => c.CaseType == LoadCaseType.Quake && (c.Name == "EX" || c.Name == "EY")))
                seismic.ContainingFeaState = seismic.Name == "EX" ? new TsEarthQuakeStateX { DesignCode = this } : new TsEarthQuakeStateY { DesignCode = this };
            return new LoadCaseSeismic("E") { BaseShearX = vx, BaseShearY = vy, TopForceX = topx, TopForceY = topy };
        }

        /// <summary>
        /// Without the ground's acceleration at the base (refused before), the supports do not
        /// move: no support displacement is laid.
        /// </summary>
        private void CreateSupportDisplacement()
        {
        }
    }
}
