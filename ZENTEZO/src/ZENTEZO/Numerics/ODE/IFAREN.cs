namespace ZENTEZO.Numerics.ODE.Dopri5 {
    /// <summary>Step callback of the Dormand-Prince (DOPRI5) integrator: called with the step from xold to x,
    /// the state y and the dense-output coefficients cont.</summary>
    public interface IFAREN {
        void Run(int n, double xold, double[] x, int ix, ref double[] y, int i0, double[] cont, int ic1, int nrd);
    }
}
