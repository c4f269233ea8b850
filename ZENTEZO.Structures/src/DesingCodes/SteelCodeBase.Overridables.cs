using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Connections.Connectors;
using System;

namespace ZENTEZO.Structures.DesingCodes
{
    // Members the subclasses of SteelCodeBase override (their overrides name them), declared here.
    public abstract partial class SteelCodeBase
    {
        public virtual SteelStandart SteelStandartType { get { return default(SteelStandart); } }
    }
}
