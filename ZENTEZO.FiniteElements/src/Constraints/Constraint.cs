/*
 * Abstract auto-savable base for constraints, holding only a settable integer ID; subclasses add
 * their own data.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Constraints
{
    public abstract class Constraint:AutoSavable
    {
        protected Constraint() { }

        /// <summary>
        /// Number given by FeStructure.CreateElementNodesEtcID.
        /// </summary>
        public int ID { get; set; }
    }
}
