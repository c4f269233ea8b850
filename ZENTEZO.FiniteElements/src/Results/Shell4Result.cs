using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Results
{
    /// <summary>
    /// Results of a four-node shell: its forces per width at its centre, in its axes.
    /// </summary>
    public class Shell4Result : ShellResult
    {
        public Shell4Result(ShellFE shell) : base(shell)
        {
        }

        /// <summary>
        /// N11, N22, N12, M11, M22, M12, Q13, Q23 of the case.
        /// </summary>
        public override Vector CalculateForces(LoadCase lcase)
        {
            var forces = ((Shell4FE)Shell).GetForcesLocal(lcase);
            return new Vector(Enumerable.Range(0, 8).Select(i => forces[i, 0]).ToArray());
        }
    }
}
