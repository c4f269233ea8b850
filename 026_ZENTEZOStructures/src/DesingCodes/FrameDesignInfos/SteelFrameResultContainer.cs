#region using

using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.DesingCodes;
using CoreApi.Design;
using CoreApi.Primitives;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.DesingCodes.AiscBases;
using CoreApi;
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using CoreApi.AutoSaving;

#endregion

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    /// <summary>
    /// Design results for one steel frame member. CalculateAisc checks sections at three points
    /// along the member for each selected load combination. It then keeps either only the governing
    /// capacity values or every design result, depending on resultcontainer_OPTION.
    /// </summary>
    public partial class SteelFrameResultContainer : FrameResultContainerBase
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor used by serialization; ParentFrame stays unset until it is
        /// restored.
        /// </summary>
        internal SteelFrameResultContainer() //For Serialization
        {
        }
        public SteelFrameResultContainer(Frame frame): base(frame)
        {
        }
        #endregion

        #region Methods

        public T GetBadResult<T>() where T:FrameResultBase
        {
            return null;
        }

        #region ICodeDesignable


        public override FrameResultBase[] GetResults()
        {
            return this.results as FrameResultBase[];
        }

        public override void Calculate(LoadCombination[] combinations)
        {
        }




        #endregion
        public SteelFrameAiscTestLocationResult GetResult()
        {
            return null;
        }
        #endregion
        #region CalculateResults
        /// <summary>
        /// Locations are the relative distance of each stored result's first case; capacityratios
        /// has one entry per stored result, in the same order.
        /// </summary>
        public override void GetDesignInfos(out float[] locations, out float[] capacityratios)
        {
            locations = this.results.Select(l => l.ResultCases[0].RelativeDistance).ToArray();
            capacityratios = new float[this.results.Count];
        }
        #endregion
    }
}
