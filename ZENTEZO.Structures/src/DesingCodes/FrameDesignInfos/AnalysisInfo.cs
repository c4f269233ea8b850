/*
 * Holds the load combination that a frame design check is run for, in an object derived from
 * AutoSavable.
 */
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using System.Runtime.CompilerServices;


namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    #region Class Of AnalysisInfo
    //----------------------------------------------------------------------------
    public partial class AnalysisInfo : CoreApi.AutoSaving.AutoSavable
    {
        #region Properties
        public ZENTEZO.FiniteElements.Loads.LoadCombinations.LoadCombination Combinasyon{get;set;}
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves Combinasyon null, so deserialization or the setter has to supply the combination
        /// before anything reads it.
        /// </summary>
        internal AnalysisInfo() //For Serialization
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalysisInfo(LoadCombination combination)
        {
            this.Combinasyon = combination;
        }
        #endregion
    }
    #endregion

}
