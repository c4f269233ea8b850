/*
 * Wind load class for the ASCE option, built on AutomaticWindLoad: the angle given to its
 * constructor becomes WindAngle, from which the base derives the horizontal wind direction and the
 * outward surface normals. It also carries three public coefficient fields that callers assign
 * directly.
 */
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
    /// Represents an automatic wind load applied to a structural model based on ASCE 7 standards.
    /// </summary>
    public class AutomaticWindLoadAsce : AutomaticWindLoad
    {
        /// <summary>
        /// The angle is in degrees from the X axis; the base constructor stores it, and the
        /// WindAngle setter can still change it afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutomaticWindLoadAsce(double angle) : base(angle)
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
        /// These are plain public fields, not properties, so they are assigned without any check;
        /// Cs starts at 1.0, Cfdik at 0.7 and Cfparalel at 0.5.
        /// </summary>
        public double Cs = 1.0;
        public double Cfdik = .7;
        public double Cfparalel = .5;
    }
}
