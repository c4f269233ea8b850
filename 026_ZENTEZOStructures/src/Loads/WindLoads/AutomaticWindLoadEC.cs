using System.Collections.Generic;
using System.Windows;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;


namespace ZENTEZO.Structures.Loads.WindLoads
{
    /// <summary>
    /// Wind load under the EC standard. It shares the angle handling of AutomaticWindLoad and keeps
    /// its own copy of the coefficient defaults.
    /// </summary>
    public class AutomaticWindLoadEC : AutomaticWindLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticWindLoadEC(double angle) : base(angle)
        {
        }

        /// <summary>
        /// Create automatic service wind load based on select surfaces,wind direction to the structure
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyWindLoad(SurfaceShape a, Vector3d b, LoadCaseStatic c, Vector3d d)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double CalculateCoefficient(SurfaceShape a, Vector3d b, Vector3d c)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private double[] CalculateExtents(Vector3d[] a)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPoint(List<Vector3d> a, Vector3d b)
        {
        }

        /// <summary>
        /// The scalar selects a point between the two given vectors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector3d InterpolatePoint(Vector3d a, Vector3d b, double c)
        {
            return default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }

        /// <summary>
        /// Same defaults as the ASCE class, 1.0, 0.7 and 0.5. Changing one class does not change
        /// the other.
        /// </summary>
        public double Cs = 1.0;
        public double Cfdik = 0.7;
        public double Cfparalel = 0.5;
    }
}
