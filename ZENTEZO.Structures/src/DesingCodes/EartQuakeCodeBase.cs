/*
 * Abstract base of the earthquake codes, a CodeDesignerBase whose DesignType is the earthquake
 * type. It offers overridable hooks for a derived code to fill: whether earthquake forces are
 * present, the spectra, deflection control, a torsion eccentricity scale and element-wise
 * combinations. Its defaults are neutral: false, 0, null spectra or empty arrays.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.Mesh;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
using OpenTK;

namespace ZENTEZO.Structures.DesingCodes
{
    public abstract partial class EartQuakeCodeBase : CodeDesignerBase
    {
        internal EartQuakeCodeBase()
        {
        }

        public virtual bool IsContainEarthQuakeForce() { return false; }

        internal virtual float GetStatic_ATorsion_EksantirsteScale() { return 0; }


        



        

        public virtual void ControlDeflection(LoadCaseResponseSpectrumBZ responsespectrum)
        {
           
            
            
        }

        public EartQuakeCodeBase(Structure yapı, CodeGroup group)
            : base(yapı, group)
        {
            


        }

        protected override DesignResultContainer_old[] GetContainers()
        {
            var containters = new List<DesignResultContainer_old>();
           
           


            
            return containters.ToArray();
        }


        protected virtual LoadCombination[] CreateElementWiseLoadsInner(CodeDesignerBase codedesigner,Frame frame)
        {
            return null;
        }

        /// <summary>
        /// Answers null for a frame, while the detail overload answers an empty array, so callers
        /// of this overload must check for null.
        /// </summary>
        public LoadCombination[] CreateElementWiseLoads(CodeDesignerBase codedesigner, Frame frame)
        {
           return null;
        }






        public virtual LoadCombination[] CreateElementWiseLoads(CodeDesignerBase codedesigner, DetailBase detail)
        {

            var combinations = new List<LoadCombination>();
           
            
            return combinations.ToArray();
        }

        public override CodeDesignerType DesignType
        {
            get
            {
                return CodeDesignerType.EarthquakeDesignType;
            }
        }

        /// <summary>
        /// Null unless a derived code supplies a spectrum; GetVerticalSpectrum behaves the same
        /// way.
        /// </summary>
        public virtual SpectrumBase GetSpectrum()
        {
            return null;
        }

        public virtual SpectrumBase GetVerticalSpectrum()
        {
            return null;
        }

        /// <summary>
        /// Replaces the base filter, which picks the structure's combinations by name and design
        /// type, so an earthquake code at this level offers no design combinations.
        /// </summary>
        public override LoadCombination[] GetDesignCombinations()
        {
            
            var combinationlist=new List<LoadCombination>();
            return combinationlist.ToArray();
        }
    }
}
