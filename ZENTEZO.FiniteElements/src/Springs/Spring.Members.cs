namespace ZENTEZO.FiniteElements.Springs
{
    public abstract partial class Spring
    {
        /// <summary>
        /// Directions the spring acts in.
        /// </summary>
        public SpringDirection Direction { get; set; } = new SpringDirection();
    }

    /// <summary>
    /// Weight of a spring in each degree of freedom (Dx, Dy, Dz, Rx, Ry, Rz); zero where it does not
    /// act.
    /// </summary>
    public class SpringDirection
    {
        public double Dx, Dy, Dz, Rx, Ry, Rz;

        public double[] GetDirections()
        {
            return new[] { Dx, Dy, Dz, Rx, Ry, Rz };
        }
    }
}
