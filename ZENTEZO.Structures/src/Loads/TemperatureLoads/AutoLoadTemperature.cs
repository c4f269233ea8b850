/*
 * Automatic temperature load: for a load case it puts one frame temperature load, tagged Automatic
 * and carrying DeltaTemperature, on each frame element the structure lists, while other element
 * types get nothing.
 */
using System.Linq;
using ZENTEZO.FiniteElements.Loads.AutomaticLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.Structures.Loads.TemperatureLoads
{
    public class AutoLoadTemperature : AutomaticLoad
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutoLoadTemperature() : base()
        {
        }

        public float DeltaTemperature
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return deltaTemperature;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                deltaTemperature = value;
            }
        }

        /// <summary>
        /// The value is copied into each new load when it is made, so changing DeltaTemperature
        /// later does not alter loads already added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateAutomaticLoad(FiniteElements.FeStructure yapı, LoadCaseStatic pattern)
        {
            // Every frame of the structure takes the change.
            foreach (var frame in yapı.GetElementsAll().OfType<FiniteElements.FrameFE>())
                frame.AddLoad(new FiniteElements.Loads.FrameLoads.TemperatureLoad(pattern, FiniteElements.Loads.LoadAddType.Automatic) { DeltaTemperature = DeltaTemperature });
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return "ΔT=" + DeltaTemperature;
        }

        /// <summary>
        /// Starts at 0, so loads made before DeltaTemperature is set carry no change.
        /// </summary>
        float deltaTemperature;
    }
}
