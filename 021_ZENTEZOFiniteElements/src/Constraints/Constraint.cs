using CoreApi.AutoSaving;
using Physics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Connections;

namespace ZENTEZO.FiniteElements.Constraints
{
    public abstract class Constraint:AutoSavable
    {
        /// <summary>
        /// Protected, so only derived constraints such as Diaphragm create instances.
        /// </summary>
        protected Constraint() { }
    }
}
