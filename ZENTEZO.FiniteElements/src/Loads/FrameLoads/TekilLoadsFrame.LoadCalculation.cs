/*
 * Holds the stored settings of a single point-type load on a frame element: its kind, direction,
 * value, how its position is measured, and the position itself. As a FrameLoad, it is asked for
 * its local fixed-end forces. The overload that takes a load-case state passes straight through to
 * the state-free calculation, so a construction stage or other case state does not change this
 * load.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    /// <summary>
    /// Çubuk elemanlar için tekil olarak sürekli yükleri tanımlamak için kullanılır.
    /// </summary>

    public sealed partial class TekilLoadsFrame : FrameLoad
    {
        /// <summary>
        /// These five fields carry AutoSavedProperty, so they are the load's persisted data. The
        /// position in _loadDistance is kept as a float, so a distance read back from it has only
        /// single precision, while the value is a double.
        /// </summary>
        [AutoSavedProperty] private LoadType _loadType;

        [AutoSavedProperty] private FramePointLoadDirection _direction;

        [AutoSavedProperty] private double _loadValue;

        [AutoSavedProperty] private LoadDistanceType _distType;

        [AutoSavedProperty] private float _loadDistance;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector GetLoadVector(double x,double sinp)
        {
            return null;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector GetForceVector(FrameFE fr, double x, double sinp)
        {
            return null;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Vector GetMomentVector(FrameFE fr, double x, double sinp)
        {
            return null;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CalculateFactors(FrameFE element, double p, out double factor1, out double factor2, out double factor3)
        {
             factor1 = 0;  factor2 = 0;  factor3 = 0;
        }


        /// <summary>
        /// Restates the base behaviour. stateparent is ignored, and the result is whatever the
        /// two-argument CalculateLoadLocal adds into res, so the frame gets the same forces in
        /// every case state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CalculateLoadLocal(FrameFE frame, LoadCaseBase stateparent, Vector res)
        {
            CalculateLoadLocal(frame, res);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPointForceLoad(FrameFE frame, Vector res, double distance)
        {
        
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddNormalForceLoad(FrameFE frame, Vector res, double distance)
        {
       
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddMomentLoad(FrameFE frame, Vector res, double distance)
        {
        
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddTorsionLoad(FrameFE frame, Vector res, double distance)
        {
   
        }

        /// <inheritdoc/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string GetLoadInfoText()
        {
            return null;
        }
    }
}
