/*
 * Abstract base for design results that belong to one frame: it adds to DesignResult a Frame
 * reference that the public constructor sets.
 */
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;
using static ZENTEZO.Structures.DesingCodes.FrameDesignInfos.FrameResultContainerBase;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    #region Class Of FrameResultBase
    //----------------------------------------------------------------------------
    public abstract partial class FrameResultBase:DesignResult
    {
        #region Constructors
        /// <summary>
        /// Leaves Frame null, so deserialization or the setter must assign it before the result is
        /// tied back to its frame.
        /// </summary>
        internal FrameResultBase() //For Serialization
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameResultBase(Frame frame)
        {
            this.Frame = frame;
        }
        #endregion

        #region Properties
        public Frame Frame { get; set; }
        #endregion
    }
    #endregion
}
