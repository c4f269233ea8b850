/*
 * Holds the analysis output used in frame design: displacement and force arrays plus the load
 * combination they belong to, in an object derived from AutoSavable.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
   public class AnalysisInfo:AutoSavable
    {
        public double[] Displacement;
        public double[] Forces;


        internal AnalysisInfo()
        {
            
        }
        public AnalysisInfo(LoadCombination combination)
        {
        }
        public LoadCombination Combinasyon { get; set; }
    }
}
