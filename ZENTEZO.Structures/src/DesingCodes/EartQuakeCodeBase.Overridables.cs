/*
 * Declares the members an earthquake code can override. Their base bodies return the type's
 * default: 0 for numbers, null for references and nullable values, and nothing at all for
 * ControlDeflection. Only GetEaCodeInfo returns real data, the codeinfo given to the
 * three-argument constructor. CodeSettings reads through GetEaCodeInfo, and the State property
 * calls GetState once STSolver is set.
 */
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Mesh;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using OpenTK;

namespace ZENTEZO.Structures.DesingCodes
{
    // Members the subclasses of EartQuakeCodeBase override (their overrides name them), declared here.
    public abstract partial class EartQuakeCodeBase
    {
        /// <summary>
        /// This is null when the code was built through the two-argument constructor, because only
        /// the three-argument one sets codeinfo.
        /// </summary>
        public virtual CodeInfoBase GetEaCodeInfo() { return codeinfo; }

        public virtual double Calculate_Sar(bool xdirection, double T, double? userR = null) { return default; }

        public virtual double Calculate_SarBodrum(bool xdirection, double T) { return default; }

        public virtual double Calculate_Sarvertical(double T) { return default; }

        public virtual double CalculateEşdeperScale(double modalkesme, double blokeşdeğerkesme) { return default; }

        public virtual double Column_ShearWallRatio() { return default; }

        public abstract double Rx { get; }

        public abstract double Ry { get; }

        public virtual double? GetDepremAltKotuYüksekliği() { return default; }

        public virtual FeaState GetState() { return default; }

        public virtual float GetMassEksantiriste() { return default; }

        /// <summary>
        /// The base version sets newstates to null and returns null, so callers must null-check
        /// both unless a subclass overrides it.
        /// </summary>
        public virtual LoadCaseBase[] CreateResponseSpectrumLoads(Solver solver, out FeaState[] newstates) { newstates = default; return default; }

        public virtual void ControlDeflection(LoadCaseResponseSpectrum depremyükü) { }
    }
}
