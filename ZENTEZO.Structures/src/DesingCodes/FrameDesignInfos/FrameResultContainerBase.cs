/*
 * Abstract base for containers of one frame's design results, built on DesignResultContainer_old.
 * It keeps the owning frame in a private field that is read and written through ParentFrame.
 * Derived containers such as the steel one use that frame for section data, design options and the
 * frame's maximum ratio.
 */
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.DesingCodes.FrameDesignInfos
{
    #region Class Of FrameResultContainerBase
    //----------------------------------------------------------------------------
    public abstract partial class FrameResultContainerBase:DesignResultContainer_old
    {
        private Frame parentFrame;

        #region Constructors
        /// <summary>
        /// Leaves parentFrame null until ParentFrame is assigned after deserialization.
        /// </summary>
        internal FrameResultContainerBase() //For Serialization
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameResultContainerBase(Frame frame)
        {
            this.parentFrame = frame;
        }
        #endregion

        #region Public
        #endregion

        #region Properties
        public Frame ParentFrame
        {
            get { return this.parentFrame; }
            set { this.parentFrame = value; }
        }
        #endregion

        #region Events
        #endregion

        #region Callbacks
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {
            base.ObjectCreated();
        }
        #endregion
  }
    #endregion
}
