using ZENTEZO.DataSharing;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Model;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.DesingCodes.EarthQuakeBases;
using ZENTEZO.Structures.DesingCodes.Spectrums;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.FeStructures.Shells;
using ZENTEZO.Structures.FeStructures.Shells.ShellLoads;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;


namespace ZENTEZO.Structures.DesingCodes.Ts
{
    /// <summary>
    /// Equivalent earthquake load calculation that reads its settings from Info; Info is a public
    /// field and may be null.
    /// </summary>
    public class TsEsdegerDeprem2018 : EsdegerEarthQuakeBase
    {
        public TsEarthquakeInfo2018 Info;
        public override double? GetDepremAltKotuYüksekliği()
        {
            return 0;
        }
        public override float GetMassEksantiriste()
        {
            return 0;
        }
        public override CodeInfoBase GetEaCodeInfo()
        {
            return null;
        }

        public override FeaState GetState()
        {
            return null;
        }
        /// <summary>
        /// Rx and Ry are always 0; any load scaled by dividing by them is undefined.
        /// </summary>
        public override double Rx { get { return 0; } }

        public override double Ry { get { return 0; } }

        /// <summary>
        /// Every out value is set to 0 and block and bodrumkatıyüksekliği are not read, so base
        /// shears and top forces are zero in both directions.
        /// </summary>
        public void CreateSeismicLoads(out double vtex, out double vtey,
            out double vtex_notmin, out double vtey_notmin, out double tepeFx,
            out double tepeFy, double bodrumkatıyüksekliği, BuildingBlock block)
        {
            vtex = 0;
            vtey = 0;
            vtex_notmin = 0;
            vtey_notmin = 0;
            tepeFx = 0;
            tepeFy = 0;
        }
        double CalculateFactor(double a, double b)
        {
            return 0;
        }
        /// <summary>
        /// Returns null and sets newstates to null; callers iterating either must guard against
        /// null.
        /// </summary>
        public override LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates)
        {
            newstates = default;
            return null;
        }

        protected override void CalculateInner()
        {
        }

        public override double Calculate_SarBodrum(bool xdirection, double T)
        {
            return 0;
        }
        public override double Calculate_Sar(bool xdirection, double T, double? userR = null)
        {
            return 0;
        }
        public double Calculate_Sar(bool xdirection, TDY2018Spectrum spectrum, double T, double? userR = null)
        {
            return 0;
        }

        /// <summary>
        /// Always 0, so a scale taken from it removes the modal result rather than leaving it
        /// unchanged.
        /// </summary>
        public override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme)
        {
            return 0;

        }

        public override double Calculate_Sarvertical(double T)
        {
            return 0;
        }

        public override double Column_ShearWallRatio()
        {
            return 0;
        }
    }
}
