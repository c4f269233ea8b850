using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.GenericMethods;
using ZENTEZO.FiniteElements.Grids;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.Geometry;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.Numerics.Options;
using ZENTEZO.SolidL.Graphics;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    /// <summary>
    /// Çubuk elemanlar için sıcaklık farkı yükü.
    /// </summary>
    public sealed class TemperatureLoad : FrameLoad
    {
        /// <summary>
        /// Sıcaklık farkı.
        /// </summary>
        public float DeltaTemperature;

        /// <summary>
        /// Yalnızca serializasyon için.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TemperatureLoad()
        {

        }


        /// <summary>
        /// pattern is the load case that receives the load, and type sets how it combines with the
        /// other loads in that case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TemperatureLoad(LoadCaseStatic pattern, LoadAddType type) : base(pattern, type)
        {

        }


        /// <summary>
        /// A temperature change acts on the whole element, so the relative span only limits which
        /// elements receive it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void SplitLoadToFrames(FrameFE frameel, double mainframelength, double framestartrel, double frameendrel, double scale)
        {
        
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void SplitLoadToFrames(FrameGroup framegrup)
        {
        }

        /// <summary>
        /// Adds the equivalent end forces from DeltaTemperature into res.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CalculateLoadLocal(FrameFE frame, LoadCaseBase stateparent, Vector res)
        {

        }

        /// <summary>
        /// Load effect at a relative position along the member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Vector CalculateLoadsOnPoint(FrameFE frame, double RelativeDistanceFromStartpoint)
        {
            return null;
        }

        /// <summary>
        /// Relative positions along the member where results should be sampled, for the given
        /// relative step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override double[] GetCriticalRelativeDistance(double relativeadım)
        {
            return null;
        }
    }
}
