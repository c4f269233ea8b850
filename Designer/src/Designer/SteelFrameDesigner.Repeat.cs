/*
 * Organises steel design of one frame over a set of load combinations, with separate entry points
 * for AISC and EC3 code types. Each entry point creates a new list of multi-location results and
 * passes it, with the combinations and code type, to its matching Fill method. The EC3 path also
 * sets the inherited DesignType to Steel for the call and restores the earlier value afterwards.
 * The GetBad_ accessors share one shape: a typed result as the return value, and its load
 * combination through an out parameter.
 */
using SectionDesigner.Design;
using System.Collections.Generic;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using Designer.Infos;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.DesingCodes.EarthQuakeBases.EarthquakeTurkey;
using CoreApi.Design.SectionClass;
using ZENTEZO.Structures.StructureElements.CastelletedBeams;
using ZENTEZO.FiniteElements.Enums;
using ZENTEZO.Structures.StructureElements.Sections;
using ZENTEZO.Structures.DesingCodes.EarthQuakeBases;
using Designer.SteelSectionResults;



namespace Designer
{
    /// <summary>
    /// DesignType, Thicknesscontrol, Shearcontrol, WeldControl and Getallbendingresults are used
    /// here without being declared, so they come from DesignResultContainer or its ancestors, which
    /// also declare the overridable IsYeterli.
    /// </summary>
    public class SteelFrameDesigner : DesignResultContainer
    {
        internal SteelFrameDesigner() { }

        public SteelFrameDesigner(Frame frame) { }

        public Frame ParentFrame { get; set; }

        public void Calculate_Aisc(CodeDesignerBase codebase, AiscCodeType codetype, EartQuakeCodeBase deprem , LoadCombination[] combinations)
        {
            var allres = new List<SteelFrameMultiLocationResult>();
            
            // Sections and positions are passed as null, so FillAiscResults gets only the
            // combinations and the code type to work from.
            FillAiscResults(allres,combinations , null,null,codetype);

        }

        void FillAiscResults(List<SteelFrameMultiLocationResult> results , LoadCombination[] combinations, SectionInfo[] sections, float[] positions , AiscCodeType codeType)
        {
        }

        public void Calculate_ec3(CodeDesignerBase codebase, AiscCodeType codetype, EartQuakeCodeBase deprem, LoadCombination[] combinations)
        {
            // dtype keeps the caller's design type, and the finally block puts it back even when
            // FillEc3Results throws, so a caller that had another design type set finds it
            // unchanged afterwards.
            var dtype = DesignType;
            DesignType = DesignType.Steel;
            try
            {
                var allres = new List<SteelFrameMultiLocationResult>();
                FillEc3Results(allres,combinations, null, null, codetype);
            }
            finally
            {
                DesignType = dtype;
            }
        }

        void FillEc3Results(List<SteelFrameMultiLocationResult> results, LoadCombination[] combinations, SectionInfo[] sections, float[] positions, AiscCodeType codeType)
        {
        }

        bool IsControlRequired(LoadCombination combo)
        {
            // combo must not be null, because its CalculationType is read; the answer depends on
            // that type together with the three inherited control settings.
            return WOIfbhNCqOJn(Thicknesscontrol, Shearcontrol, WeldControl, combo.CalculationType);
        }

        void RefreshResults()
        {
        }

        public SectionClassEc3 GetEc3Class()
        {
            // The loop returns on its first item, so only the first bending result's
            // pkk.FrameClass is used; with no bending results the method returns null.
            foreach (SteelFramePointResult item in Getallbendingresults())
            {
                return item.pkk.FrameClass;
            }
            return null;
        }

        /// <summary>
        /// Both out arrays are set to null, so callers must check them before indexing.
        /// </summary>
        public void GetControlPointSafeFactor(SteelFrameInfoType infotype , out float[] safefactors , out float[] locations)
        {
            safefactors = null;
            locations = null;
        }

        public void GetBad_LocationResult(out SteelFramePointResult pointres, out CastelletedBeamPointResult caspointres, out LoadCombination combo)
        {
            pointres = null;
            caspointres = null;
            combo = null;
        }

        /// <summary>
        /// Like the other GetBad_ accessors, this one sets the out combination to null and returns
        /// null, so callers must null-check both.
        /// </summary>
        public PMM GetBad_Petek_pmm( out LoadCombination combo)
        {
            combo = null;
            return null;
        }


        public SingleDesignResult GetBad_Petek_webbuckling(out LoadCombination combo)
        {
            combo = null;
            return null;
        }

        public SingleDesignResult GetBad_Petek_VerticalShear(out LoadCombination combo)
        {
            combo = null;
            return null;
        }


        public SingleDesignResult GetBad_Petek_Horizontal_Shear(out LoadCombination combo)
        {
            combo = null;
            return null;
        }


        public Shear GetBad_ShearResult(out LoadCombination combo)
        {
            combo = null;
            return null;
        }

        public Tension GetBad_TensionResult(out LoadCombination combo)
        {
            combo = null;
            return null;
        }


        public Torsion GetBad_TorsionResult(out LoadCombination combo)
        {
            combo = null;
            return null;
        }

        public PMM GetBad_PMMResult(out LoadCombination combo)
        {
            combo = null;
            return null;
        }


        public BendingAisc GetBad_BendingResult(out LoadCombination combo)
        {
            combo = null;
            return null;
        }


        public Compression GetBad_CompressionResult(out LoadCombination combo)
        {
            combo = null;
            return null;
        }

        /// <summary>
        /// The result is 0 for every info type.
        /// </summary>
        public float GetSafeFactor(SteelFrameInfoType infotype)
        {
            return 0;
        }


        public bool IsContainPetekInfo()
        {
            return true;
        }

        /// <summary>
        /// This override reports true in every case, as IsContainPetekInfo does.
        /// </summary>
        public override bool IsYeterli
        {
            get { return true; }
        }




    }
}
