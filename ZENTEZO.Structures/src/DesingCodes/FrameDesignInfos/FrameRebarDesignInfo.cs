/*
 * Links rebar design data to one frame and to a relative distance along it; the constructor stores
 * both values as given.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    #region Class Of FrameRebarDesignInfo
    //----------------------------------------------------------------------------
    public class FrameRebarDesignInfo : CoreApi.AutoSaving.AutoSavable
    {
        #region Constructrors
        /// <summary>
        /// pos is stored without a range check, and a null fr is accepted.
        /// </summary>
        public FrameRebarDesignInfo(Frame fr,float pos)
        {
            this.Frame = fr;
            this.RelativeDistance = pos;
        }
        #endregion

        #region Public
        public void Calculate()
        {
        }
        #endregion

        #region Properties
        public float RelativeDistance { get;  set; }

        public Frame Frame { get; set; }

        #endregion
    }
    #endregion
}
