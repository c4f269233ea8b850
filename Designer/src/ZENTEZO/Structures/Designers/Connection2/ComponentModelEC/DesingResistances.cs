

/*
 * Gathers the design-resistance routines for the T-stub model. CalculateTStupForces takes two
 * effective lengths, flange thickness and yield strength, two nullable plate values, m, emin, bolt
 * area, bolt length, a total tension resistance and nb, and returns a TStubResult. Private helpers
 * cover an alpha function, its derivative, and local Power, Sqrt and Log.
 */
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Designers.Connection2;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Sections;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public static class DesingResistances
    {
        /// <summary>
        /// tbp and fy_bp are nullable, so callers may pass null for them.
        /// </summary>
        public static TStubResult CalculateTStupForces(double lef1, double lef2,
            double tf, double fy,
            double? tbp,
            double? fy_bp,
            double m,
            double emin,
            double As,
            double Lb,
            double Ftrd_totatl, double nb)
        {
            TStubResult _result = null;

            return _result;
        }

        /// <summary>
        /// Being internal, it can be called from other types in this assembly but not from outside
        /// it.
        /// </summary>
        internal static double calculate_effectivelenghtalpha(double m,
            double m2,
            double e)
        {
            return 0;
        }

        private static double getalfhafunction(double alfa,
            double lamda1, double lamda2)
        {
            return 0;
        }



        private static double getalfhafunction_derivative(double alfa,
            double lamda1, double lamda2)
        {
            return 0;
        }

        private static double Power(double a, double b)
        {
            return 0;
        }

        private static double Sqrt(double a)
        {
            return 0;
        }

        private static double Log(double a)
        {
            return 0;
        }
    }
}
