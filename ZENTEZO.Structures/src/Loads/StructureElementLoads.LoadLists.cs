/*
 * Holds the structure element's load storage: one list of finite element loads and one of StLoad
 * items, both created empty with the object rather than left null.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace ZENTEZO.Structures.Loads
{
    public partial class StructureElementLoads : CoreApi.AutoSaving.AutoSavable
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureElementLoads()
        {
        }

        List<FiniteElements.Loads.Load> loads = new List<FiniteElements.Loads.Load>();
        List<StLoad> loads_st = new List<StLoad>();
    }
}
