/*
 * Part of the TsEarthQuake2018 class, holding a public Info field, several double fields and
 * private helpers for stories, drift, elements, frames and materials. As written, the value
 * helpers return defaults and do not read their inputs, the element check accepts everything, and
 * the void helpers do nothing. Only the modal helper builds a real object.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using SectionDesigner;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures;
using System.Runtime.ConstrainedExecution;
using System.Drawing.Drawing2D;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.DesingCodes.CodeInfos;

namespace ZENTEZO.Structures.DesingCodes.Ts
{
    public partial class TsEarthQuake2018 : EartQuakeCodeBase
    {
        public TsEarthquakeInfo2018 Info;
        private double kesmex;
        private double kesmex_yaklasık;
        private double kesmey;
        private double kesmey_yaklasık;
        private double momentx;
        private double momenty;
        public double TümyapıX;
        public double TümYapıY;
        public double ÜstyapıX;
        public double ÜstYapıY;

        private double GetStoryValue( Grids.Story story)
        {
            return default;
        }

        /// <summary>
        /// Returns 0 and sets value to 0 for any story and direction, whether or not they are null.
        /// </summary>
        private double GetStoryDrift(Grids.Story story, FiniteElements.Loads.LoadCases.CaseDirection direction, out double value)
        {
            value = default;
            return default;
        }
        private void ControlDeflectionInner()
        {
            return;
        }

        private void PrepareResponseSpectrum()
        {
        }

        /// <summary>
        /// Returns true for any array, including null or empty, without reading its elements.
        /// </summary>
        private bool CheckElements(StructureElement[] elements)
        {
            return true;
        }

        private LoadCaseModal CreateModalLoadCase()
        {
            // Each call creates a new instance, so callers get separate objects that share the
            // name MODAL and are marked not external.
            return new LoadCaseModal { Name = "MODAL", ExternalCase = false };
        }

        /// <summary>
        /// Returns 0 for every frame, value and type combination.
        /// </summary>
        private float GetFrameFactor(ZENTEZO.Structures.StructureElements.Frames.Frame frame, float value, CerceveTıpı cerceveTipi, CaprazTıpı caprazTipi)
        {
            return default;
        }
        private Binayüksekliksınıfı CalculateBinaYükseklikSınıfı()
        {
            return default;
        }

        /// <summary>
        /// Both overloads set Ry and Rt to 0 whatever material or section is passed. C# requires
        /// out parameters to be assigned before returning.
        /// </summary>
        public void Get_Ry_Rt(FrameMaterial malzeme, SectionDesigner.GeometricSection section, out float Ry, out float Rt)
        {
            Ry = default;
            Rt = default;
        }
        public void Get_Ry_Rt(FrameMaterial malzeme, out float Ry, out float Rt)
        {
            Ry = default;
            Rt = default;
        }
    }
}
