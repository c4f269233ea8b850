using ZENTEZO.Base;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace ZENTEZO.Structures.Loads
{
    /// <summary>
    /// Holds the loads of one structural element in two separate lists, one for finite element
    /// loads and one for StLoad entries. Both lists start empty and are never null after
    /// construction.
    /// </summary>
    public class StructureElementLoads : CoreApi.AutoSaving.AutoSavable
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearAll()
        {
        }

        /// <summary>
        /// This overload and the StLoad overload below are told apart only by the array element
        /// type, so a call with mixed load kinds needs two calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddLoads(params ZENTEZO.FiniteElements.Loads.Load[] loads)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveLoads(params ZENTEZO.FiniteElements.Loads.Load[] loads)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddLoads(params StLoad[] loads)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveLoads(params StLoad[] loads)
        {
        }

        /// <summary>
        /// Clears the automatic entries and leaves ClearAll to empty every list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearAutoLoads()
        {
        }

        /// <summary>
        /// Filters by both load case and runtime load type, so a load must match both to be taken
        /// out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveLoads(LoadCase loadcase, Type loadtype)
        {
        }

        public FiniteElements.Loads.Load[] Loads
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public StLoad[] Loadst
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureElementLoads CreateCopy()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureElementLoads()
        {
        }

        /// <summary>
        /// Created at field initialisation, so the lists exist before the constructor body runs.
        /// </summary>
        List<FiniteElements.Loads.Load> loads = new List<FiniteElements.Loads.Load>();
        List<StLoad> loads_st = new List<StLoad>();
    }
}
