/*
 * Declares a shared static default state and the flags that select how an analysis state is set
 * up.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.States
{
    public partial class FeaState : AutoSavable
    {
        public static FeaState defaultstate;

        /// <summary>
        /// Readonly, so it is fixed once construction ends.
        /// </summary>
        public readonly bool isdefaultstate;

        public bool CatlamışState;

        public bool MafsallıState;

        public bool AiscDirectAnalysis;

        public StiffenesStates StiffnessState;
    }
}
