using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    /// <summary>
    /// Base class for loads on frame members. A load defined on a frame group is split over the
    /// member elements that make up the group.
    /// </summary>
    public abstract partial class FrameLoad : LoadTek
    {
        internal FrameGroup framegroup;

        /// <summary>
        /// Distributes this load over every element of the group.
        /// </summary>
        internal abstract void SplitLoadToFrames(FrameGroup framegrup);

        /// <summary>
        /// Applies the part of the load that falls on one element. framestartrel and frameendrel
        /// are the element's relative span on the main frame, and scaler multiplies the value.
        /// </summary>
        internal abstract void SplitLoadToFrames(FrameFE frameel, double mainframelength, double framestartrel, double frameendrel, double scaler);

        /// <summary>
        /// Relative positions along the member where results should be sampled, given a relative
        /// step size.
        /// </summary>
        internal abstract double[] GetCriticalRelativeDistance(double relativeadım);

        /// <summary>
        /// Load intensity at the given distance from the start of the frame.
        /// </summary>
        internal abstract Vector CalculateLoadsOnPoint(FrameFE frame, double DistanceFromStartpoint);

        /// <summary>
        /// Adds the fixed-end forces of this load (frame local axes) into res.
        /// </summary>
        internal abstract void CalculateLoadLocal(FrameFE frame, Vector res);

        /// <summary>
        /// The load on the element as one piece in its local axes (FrameFE.GetLoadPieces); null
        /// for a load that gives none.
        /// </summary>
        internal virtual FrameLoadPiece GetLocalPiece(FrameFE frame)
        {
            return null;
        }

        /// <summary>
        /// As above, for the state of the given case; by default the state does not change the load.
        /// </summary>
        public virtual void CalculateLoadLocal(FrameFE frame, LoadCaseBase stateparent, Vector res)
        {
            CalculateLoadLocal(frame, res);
        }

   

        /// <summary>
        /// Global load vector for the parent object in the given load case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override Vector CalculateLoadGlobal(object parantobject, LoadCaseBase stateparent)
        {
            return null;
        }
    }
}
