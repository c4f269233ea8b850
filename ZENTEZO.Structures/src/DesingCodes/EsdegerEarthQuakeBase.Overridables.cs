/*
 * Turns the earthquake code hooks back into abstract members. Each concrete equivalent-force code
 * must then supply its own code values, spectral accelerations, scale, ratio, lower height, state
 * and mass eccentricity, instead of inheriting the zero or null defaults.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.Loads;

namespace ZENTEZO.Structures.DesingCodes
{
    // Members of EartQuakeCodeBase that every equivalent-force code gives itself.
    public abstract partial class EsdegerEarthQuakeBase
    {
        public abstract override CodeInfoBase GetEaCodeInfo();

        public abstract override double Calculate_Sar(bool xdirection, double T, double? userR = null);

        public abstract override double Calculate_SarBodrum(bool xdirection, double T);

        public abstract override double Calculate_Sarvertical(double T);

        public abstract override double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme);

        public abstract override double Column_ShearWallRatio();

        public abstract override double? GetDepremAltKotuYüksekliği();

        /// <summary>
        /// The base State property calls this once STSolver is set, so each override decides that
        /// property's value.
        /// </summary>
        public abstract override FeaState GetState();

        public abstract override float GetMassEksantiriste();

    }
}
