/*
 * Holds a steel frame's design results as a DesignResultContainer built on a frame, which the
 * private frame property reads back by casting DesignedObject. Code-specific result objects are
 * made by reflection: the code type's name picks a class named Name.Name_Results. That class is
 * built from the frame, the combination result, the result holders, the section infos and the
 * axial values. Result messages come from one var_blm_sn_algoritmasi instance called in a fixed
 * two-step order. Several getters call UpdateSafeFactor before answering, and sufficiency is
 * reported as true, with the text "Yeterli".
 */
using System;
using Designer;
using Designer.Steel.SteelSectionResults;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Numerics;

using ZENTEZO.Structures.StructureElements.Frames;
using Designer.EarthQuake.Braces;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.DesingCodes;
using Designer.Infos;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;

namespace Designer.Steel
{
    public class SteelFrameDesigner:DesignResultContainer
    {
        /// <summary>
        /// Made without a frame, through the base's parameterless constructor; unlike the public
        /// form, no frame is handed to the base.
        /// </summary>
        internal SteelFrameDesigner()
        {
        }

        public SteelFrameDesigner(Frame frame)
            : base(frame)
        {
            
        }
        /// <summary>
        /// Fixed to true here, so GetYeterSizlikString returns "Yeterli" and
        /// GetYeterSizlikStringList returns a one-item array holding it.
        /// </summary>
        public override bool IsYeterli
        {
            get { return true; }
        }

        public Frame ParentFrame { get; set; }

        /// <summary>
        /// The frame the designer was made for.
        /// </summary>
        private Frame frame => (Frame)DesignedObject;

        public double Pu => 0;

        internal void CalculatePuAndBendingResult(out double[] pumax, out DesignCombinationResult dcr, out SectionInfo[] shuresslist)
        {
            pumax = null;
            dcr = null;
            shuresslist = null;
        }

        public void Calculate_Aisc(CodeDesignerBase codebase, AiscCodeType codetype, EartQuakeCodeBase deprem, LoadCombination[] combinations)
        {
        }

        /// <summary>
        /// Gives an array of the requested length with every slot at AnalysisInfo's default value,
        /// for callers to fill; a negative length throws OverflowException.
        /// </summary>
        private static AnalysisInfo[] GetAnalysisInfos(int length)
        {
            return new AnalysisInfo[length];
        }

        /// <summary>
        /// Creates the AISC result object for the frame by reflection, from the code type's name.
        /// </summary>
        void Aisc_Result_Calculate(ResultHolderList resultholderlist, DesignCombinationResult dcr, LoadCombination[] combos, SectionInfo[] shuresslist, double[] pumax, AiscCodeType codetype)
        {
            // For a code type named N, the type sought is "N.N_Results"; Type.GetType returns null
            // when no such type is found in the calling assembly or the core library, and
            // CreateInstance then throws ArgumentNullException.
            Type eclass = Type.GetType(codetype.ToString() + "." + codetype.ToString() + "_Results");
            // The five arguments are matched by position to a constructor taking (frame, dcr,
            // resultholderlist, shuresslist, pumax); if none fits, CreateInstance throws
            // MissingMethodException, and a type not derived from AiscDesignerBase fails the cast
            // with InvalidCastException.
            AiscDesignerBase aiscc = (AiscDesignerBase)Activator.CreateInstance(eclass,frame,dcr,resultholderlist,shuresslist,pumax);
        }

        public void Calculate_ec3(CodeDesignerBase codebase, AiscCodeType codetype, EartQuakeCodeBase deprem, LoadCombination[] combinations)
        {
        }

        /// <summary>
        /// Same N.N_Results lookup as the AISC path, named from an AiscCodeType value, but the
        /// instance must derive from EurocodeDesignerBase.
        /// </summary>
        void Ecc3_Result_Calculate(ResultHolderList resultholderlist, DesignCombinationResult dcr, LoadCombination[] combos, SectionInfo[] shuresslist, double[] pumax, AiscCodeType codetype)
        {
            Type eclass = Type.GetType(codetype.ToString() + "." + codetype.ToString() + "_Results");
            EurocodeDesignerBase ecc3 = (EurocodeDesignerBase)Activator.CreateInstance(eclass,frame,dcr,resultholderlist,shuresslist,pumax);
        }

        SectionInfo[] GetGetSectionInfoList(Frame frame, double[] negative1, bool hemensituket_Clm)
        {
            return null;
        }

        /// <summary>
        /// Runs the section calculation before the combination results on the same instance, both
        /// given the combination's case scales and the same tension equality limit; only the second
        /// call also gets the analysis details.
        /// </summary>
        void Generate_Result_Messages(DesignCombinationResult dcr, double[] pumax, SectionInfo[] shuressinfolist, LoadCombination combo, double TensionEqualityLimit, AnalysisInfo[] Ayrintilar)
        {
            var_blm_sn_algoritmasi var = new var_blm_sn_algoritmasi();
            var.Calculate(dcr, pumax, shuressinfolist, combo.LoadCasesScales, TensionEqualityLimit);
            var.CalculateCombinationResults(dcr, shuressinfolist, combo.LoadCasesScales, pumax, TensionEqualityLimit, Ayrintilar);
        }

        double[] GetNegative_1(Frame brace)
        {
            return null;
        }

        LoadCombination[] GetCombos(EartQuakeCodeBase deprem, CodeDesignerBase codebase)
        {
            return null;
        }

        bool CheckCombos2(LoadCombination combo2)
        {
            return true;
        }

        /// <summary>
        /// Answers "Yeterli" when IsYeterli is true, which this class's own IsYeterli always is.
        /// </summary>
        public string GetYeterSizlikString(bool adderror = true)
        {
            if (this.IsYeterli) return "Yeterli";
            return null;
        }

        string[] GetYeterSizlikStringList<T>(Enum flg) where T : struct, Enum
        {
            return null;
        }

        public string[] GetYeterSizlikStringList(bool adderror = true)
        {
            if (this.IsYeterli) return new string[]{"Yeterli"};
            return null;
        }

        public void UpdateSafeFactor()
        {
            
        }

        public void GetControlPointSafeFactor(SteelFrameInfoType infotype,out float[] safefactors,out double[] locations)
        {
            safefactors = null;
            locations = null;
        }
         
        /// <summary>
        /// Calls UpdateSafeFactor before the result is looked up; the combination comes back
        /// through combo.
        /// </summary>
        public SteelFramePointResult GetBadResult(SteelFrameInfoType inftype,out LoadCombination combo)
        {
            this.UpdateSafeFactor();
            combo = null;
            return null;
        }

        public SteelFrameMultiLocationResult GetBadResultMulti(SteelFrameInfoType inftype, out LoadCombination combo)
        {
            this.UpdateSafeFactor();
            combo = null;
            return null;
        }

        public SteelFramePointResult GetBad_Petek(out LoadCombination combo)
        {
            combo = null;
            return null;
        }

        public PMM GetBad_Petek_pmm(out LoadCombination combo)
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

        public BendingResult GetBad_BendingResult(out LoadCombination combo)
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
        /// UpdateSafeFactor runs before the factor is read, as in GetBadResult and
        /// GetBadResultMulti.
        /// </summary>
        public float GetSafeFactor(SteelFrameInfoType infotype)
        {
            this.UpdateSafeFactor();
            return 0;
        }

        public bool IsContainPetekInfo()
        {
            return true;
        }

        public bool IsContainKrenInfo()
        {
            // The frame must be a brace of a brace group for this to report true.
            if (this.frame.ParentGroup == null) return false;
            // The type pattern also accepts subclasses of BraceGroup; null was already ruled out
            // above.
            if (this.frame.ParentGroup is not ZENTEZO.Structures.StructureGroups.BraceGroups.BraceGroup) return false;
            return true;
        }

        public string GetPopUpInfoContext()
        {
            return null;
        }

    }
}
