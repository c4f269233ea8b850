/*
 * StiffenesStates holds three private settings: 0 state changes, a 0.25 buffer interval and at
 * most 10 changes.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.States
{
    public  partial class StiffenesStates : AutoSavable
    {
        int StateChangeCount = 0;
        double BufferTimeInterval = 0.25;
        int MaxStateChange = 10;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StiffenesStates CreateCopy()
        {
           
            // CreateCopy gives null, so callers have to handle a missing copy.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StiffenesStates() { }
    }

    
}
