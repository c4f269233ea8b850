using CoreApi.AutoSaving;
using ZENTEZO.Numerics.LinearAlgebra;

using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.Springs
{
    public abstract partial class Spring  : AutoSavable
    {
        /// <summary>
        /// Only derived spring types can be created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Spring() : base() { }

        /// <summary>
        /// The spring stiffness for the degrees of freedom given in index, on the given parent element.
        /// </summary>
        public abstract Vector CalculateSpringStiffNess(out int[] index, object parentelement);
    }
}
