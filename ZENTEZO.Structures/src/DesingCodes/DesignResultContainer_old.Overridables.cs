using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Mesh;
using System;
using System.Drawing;
using System.Linq;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.DesingCodes
{
    // Members the subclasses of DesignResultContainer_old override (their overrides name them), declared here.
    public abstract partial class DesignResultContainer_old
    {
        public virtual void Calculate(LoadCombination[] combinations) { }
    }
}
