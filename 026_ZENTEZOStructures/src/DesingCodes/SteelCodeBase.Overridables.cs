using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Connections.Connectors;
using System;

namespace ZENTEZO.Structures.DesingCodes
{
    // Members the subclasses of SteelCodeBase override (their overrides name them), declared here.
    public abstract partial class SteelCodeBase
    {
        protected virtual DesignResultContainer_old[] GetContainers() { return default; }

        protected virtual LoadCombination[] GetDesignCombinations_inner() { return default; }

        public virtual LoadCombination[] GetDesignCombinations() { return default; }

        public virtual SteelStandart SteelStandartType { get { return default(SteelStandart); } }
    }
}
