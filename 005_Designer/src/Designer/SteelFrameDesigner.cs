using System.Collections.Generic;
using ZENTEZO.Numerics;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using ZENTEZO.Structures.StructureElements;


namespace Designer
{
    /// <summary>
    /// Çerçevelerin kontrol hesaplarý yapar
    /// </summary>
    public class SteelFrameDesigner : DesignResultContainer
    {
        /// <summary>
        /// Internal, so only code in this assembly can create a designer with no frame behind it.
        /// </summary>
        internal SteelFrameDesigner() 
        {
        }

        /// <summary>
        /// PArent frame related to this designer
        /// </summary>
        public Frame ParentFrame { get; set; }

        public override bool IsYeterli
        {
            get { return true; }
        }

        /// <summary>
        /// The frame argument is not stored, so ParentFrame stays null after this constructor until
        /// a caller sets it.
        /// </summary>
        public SteelFrameDesigner(Frame frame)
        {
        }

        /// <summary>
        /// Combinations is a params array, so it may be empty when no combinations are passed, or
        /// null when a null array is passed explicitly.
        /// </summary>
        public void Calculate_Aisc(CodeDesignerBase codebase, AiscCodeType codetype, EartQuakeCodeBase deprem, params LoadCombination[] combinations)
        {
           
        }



        private void designcombo_aisc(List<SteelFrameMultiLocationResult> totalresults, LoadCombination[] combos, SectionInfo[] sectioninfos, float[] controlpoints, AiscCodeType codetype)
        {
            


        }


        /// <summary>
        /// Takes the same AiscCodeType as the AISC path, even though this is the Eurocode 3 entry
        /// point.
        /// </summary>
        public void Calculate_ec3(CodeDesignerBase codebase, AiscCodeType codetype, EartQuakeCodeBase deprem, params LoadCombination[] combinations)
        {
            
        }

        private void designcombo_ec3(List<SteelFrameMultiLocationResult> totalresults, LoadCombination[] combos, SectionInfo[] sectioninfos, float[] controlpoints, AiscCodeType codetype)
        {
            

            
        }




        private bool IsUygun(LoadCombination combo)
        {
            // Every combination is accepted; the result is always true, whatever combo holds.
            return  true;
        }


        private void UpdateSafeFactor()
        {            
        }


        /// <summary>
        /// Santiyelere gore donen sonuclari gonderiri
        /// </summary>
        public void GetControlPointSafeFactor(SteelFrameInfoType infotype, out float[] safefactors, out float[] locations)
        {
            // Both arrays always have the same length, 50, and every entry is zero, so a location
            // at index i pairs with the safe factor at index i.
            safefactors = new float[50];
            locations = new float[50];
        }


        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// Uygun olmayan DesignResult pointresult ve caspointresult arasinda bir tipe uyacaktir
        /// digger tipleri null donecektir
        /// </summary>                          
        /// <param name="pointres"></param>
        /// <param name="caspointres"></param>
        public void GetBad_LocationResult(out SteelFramePointResult pointres, out CastelletedBeamPointResult caspointres, out LoadCombination combo)
        {
            // All three outputs are always null here, so each must be checked before use.
            pointres = null;
            caspointres = null;
            combo = null;
        }


        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.PMM GetBad_Petek_pmm(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }


        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>     
        public SteelSectionResults.SingleDesignResult GetBad_Petek_webbuckling(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>     
        public SteelSectionResults.SingleDesignResult GetBad_Petek_VerticalShear(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.SingleDesignResult GetBad_Petek_Horizontal_Shear(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.Shear GetBad_ShearResult(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.Tension GetBad_TensionResult(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.Torsion GetBad_TorsionResult(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.PMM GetBad_PMMResult(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }

        /// <summary>
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.BendingAisc GetBad_BendingResult(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }

        /// <summary>                 
        /// Sadece donusu oldugu DesignResultsi almak icin kullanilinir
        /// </summary>
        /// <param name="combo"></param>
        public SteelSectionResults.Compression GetBad_CompressionResult(out LoadCombination combo)
        {
            // Both the returned result and the combination are always null.
            combo = null;
            return null;
        }

        /// <summary>
        /// SafeFactors[infotype]
        /// </summary>        
        public float GetSafeFactor(SteelFrameInfoType infotype)
        {
            // Always 0 for every infotype.
            return 0;
        }

        /// <summary>
        /// Petekli profil icinmi emniyet katsayisi bilgisi
        /// </summary>
        /// <returns></returns>
        public bool IsContainPetekInfo()
        {
            // Always true.
            return true;
        }







    }//end of class
}//end of namespace
