/*
 * Temperature-difference load on a frame element, with the difference held in the public float
 * DeltaTemperature. Its state-aware CalculateLoadLocal ignores the load-case state and forwards to
 * the plain local calculation, so every stage sees the same fixed-end forces.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    /// <summary>
    /// Çubuk elemanlar için sıcaklık farkı yükü.
    /// </summary>
    public sealed partial class TemperatureLoad : FrameLoad
    {
        /// <summary>
        /// Sıcaklık farkı.
        /// </summary>
        public float DeltaTemperature;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CalculateLoadLocal(FrameFE frame, LoadCaseBase stateparent, Vector res)
        {
            CalculateLoadLocal(frame, res);
        }
    }
}
