using ZENTEZO.FiniteElements.Analysis;
using ZENTEZO.FiniteElements.Buckling;
using ZENTEZO.FiniteElements.Buckling.EigenSolver;
using ZENTEZO.FiniteElements.Enums;
using ZENTEZO.FiniteElements.Fe.Analysis1D.Results.Containers;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Math;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.Results;
using ZENTEZO.Results.Advanced;
using ZENTEZO.Results.Containers;
using ZENTEZO.Results.Criteria;
using ZENTEZO.Structures.DesingCodes.Results.Stresses;
using ZENTEZO.Structures.DesingCodes.Results.Stresses.BasicStresses;
using ZENTEZO.Structures.DesingCodes.Results.Stresses.MultipleStresses;
using ZENTEZO.Structures.DesingCodes.Results.Stresses.SingleStresses;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;
using static ZENTEZO.Structures.DesingCodes.FrameDesignInfos.FrameResultContainerBase;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    #region Class Of FrameResultBase
    //----------------------------------------------------------------------------
    public abstract class FrameResultBase:DesignResult
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor for serialization; Frame stays null until restored.
        /// </summary>
        internal FrameResultBase() //For Serialization
        {
        }
        /// <summary>
        /// Records the frame this result belongs to; derived classes add the code-specific values.
        /// </summary>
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
