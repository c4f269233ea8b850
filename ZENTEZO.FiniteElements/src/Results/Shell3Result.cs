/*
 * Supplies load-case results for a Shell3FE element on top of ShellResult. The constructor passes
 * the element to the base class. CalculateForces later reads it back through the inherited Shell
 * property, casts it to Shell3FE, and wraps the element's local section forces for one load case
 * in a Vector.
 */
using System.Runtime.CompilerServices;

using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Elements;

namespace ZENTEZO.FiniteElements.Results
{
    public class Shell3Result : ShellResult
    {
        Matrix M1m, M2m, M3m; //Moment distribution variables
        Matrix Q1m, Q2m, Q3m; //Shear distribution variables
        Matrix Nm1, Nm2, Nm3;
        TemperatureLoadSurface[] TempLoads;
        bool stresscreated;
        FeaState laststate;
        object lockobject;

        /// <summary>
        /// The element is kept only by the base constructor. CalculateForces depends on it actually
        /// being a Shell3FE.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shell3Result(ShellFE shell) : base(shell)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessDisplacements(Vector displacements, Vector forces)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessResults(Vector displacements, Vector forces)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrepareLoadCase(LoadCase loadCase)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override Vector b1FWB4MVcGC(LoadCaseResponseSpectrum spectload, double[][] cqc, Vector[] bufferloads)
        {
            // Returns null whatever spectload, cqc and bufferloads hold, so callers get no vector
            // from this override.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CombineModalResponse(double[] values, LoadCaseResponseSpectrum spectload, Vector[] bufferloads, int index, double[][] cqc)
        {
            return 0;
        }
        /// <summary>
        /// If the element given to the constructor is some other ShellFE, the cast throws
        /// InvalidCastException. Each call builds a new Vector from the array, so the result
        /// reflects only the case passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector CalculateForces(LoadCase lcase)
        {
            // N11, N22, N12, M11, M22, M12, Q13, Q23 of the case at the shell's centre.
            return new Vector(((Shell3FE)Shell).GetForcesLocal(lcase));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector CalculateLoadCaseForces(LoadCase loadCase)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void oLxWcf7A9tk()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComputeStresses(LoadCase loadCase, Vector displacements, Vector forces, Vector stresses)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyTemperatureLoads(Vector forces, LoadCase loadCase)
        {

        }

    }
}
