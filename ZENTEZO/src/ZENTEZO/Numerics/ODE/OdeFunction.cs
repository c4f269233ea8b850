namespace ZENTEZO.Numerics.ODE {
    /// <summary>Right-hand side of a system of ordinary differential equations: fills dydx with y'(x).</summary>
    public delegate void OdeFunction(double x, double[] y, double[] dydx);
}
