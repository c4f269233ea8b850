using STA.Sections.SectionTypes;
using STA.Sections.SectionElements.ConcreteSections;
using STA.Sections.SectionElements.CompositeSections;
using STA.Sections.SectionElements.SteelSections;
using STA.Sections;

using ZENTEZO.FiniteElements.Structured.Objects;
using ZENTEZO.FiniteElements.Unstructured.Elements;
using ZENTEZO.FiniteElements.Structured;
using ZENTEZO.FiniteElements.Unstructured.Objects;
using ZENTEZO.FiniteElements.Unstructured;

using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Styles;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Objects;
using ZENTEZO.Structures.Supports;
using ZENTEZO.Structures.Curves.Simple;
using ZENTEZO.Structures.Designers.Connection2;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics.Drawing.Styles.Face;
using ZENTEZO.Graphics.Drawing.Styles.Line;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.Structures;
using ZENTEZO.Structures.Curves;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    /// <summary>
    /// Within this class, unqualified calls to Power, Sqrt and Log bind to the private helpers
    /// below, not to System.Math.
    /// </summary>
    public static class DesingResistances
    {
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

        /// <summary>
        /// Shadows System.Math.Pow for every call made inside this class.
        /// </summary>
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
