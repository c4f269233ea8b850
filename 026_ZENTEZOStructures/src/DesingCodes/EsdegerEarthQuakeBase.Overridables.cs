using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.Loads;

namespace ZENTEZO.Structures.DesingCodes
{
    // Members the subclasses of EsdegerEarthQuakeBase override (their overrides name them), declared here.
    public abstract partial class EsdegerEarthQuakeBase
    {
        public abstract CodeInfoBase GetEaCodeInfo();

        public abstract double Calculate_Sar(bool xdirection, double T, double? userR = null);

        public abstract double Calculate_SarBodrum(bool xdirection, double T);

        public abstract double Calculate_Sarvertical(double T);

        public abstract double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme);

        public abstract double Column_ShearWallRatio();

        public abstract double? GetDepremAltKotuYüksekliği();

        public abstract FeaState GetState();

        public abstract float GetMassEksantiriste();

        public virtual LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates) { newstates = default; return default; }
    }
}
