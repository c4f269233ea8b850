/*
 * Adapts an OdeFunction to the IFAREN interface, keeping the function and two working arrays whose
 * length is fixed when the stepper is built.
 */
using ZENTEZO.Numerics.ODE;
using ZENTEZO.Numerics.ODE.Dopri5;
using System;


namespace App.Ode.Dopri5Adapters {
    internal class Dopri5Stepper : IFAREN {
        private ZENTEZO.Numerics.ODE.OdeFunction odeFunction;
        private System.Double[] derivatives;
        private System.Double[] stageValues;
        private System.Int32 dimension;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Dopri5Stepper(System.Int32 size, ZENTEZO.Numerics.ODE.OdeFunction function) {
            odeFunction = function;
            // Both buffers get length size, so each instance serves only systems of that many
            // equations; the function is stored as passed.
            derivatives = new System.Double[size];
            stageValues = new System.Double[size];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Run(System.Int32 n, System.Double xold, System.Double[] x, System.Int32 ix, ref System.Double[] y, System.Int32 i0, System.Double[] cont, System.Int32 ic1, System.Int32 nrd) {
        }
    }

}
