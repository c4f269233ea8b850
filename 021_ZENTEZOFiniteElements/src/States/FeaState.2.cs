using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements.States
{
    public class FeaState : AutoSavable
    {
        public static FeaState defaultstate;

        /// <summary>
        /// Readonly, so only a constructor can mark a state as the shared default.
        /// </summary>
        public readonly bool isdefaultstate;

        public bool CatlamışState;

        public bool MafsallıState;

        public bool AiscDirectAnalysis;

        /// <summary>
        /// Holds the stiffness factors this state applies to each member type when it is analysed.
        /// </summary>
        public StiffenesStates StiffnessState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FeaState()
        {
            // A static constructor runs once per type, but defaultstate is a public, writable
            // field, so this check does not stop later code from replacing it.
            if (defaultstate == null)
            {
                // Only the private constructor can build the shared default instance; the public
                // constructor is for every other state.
                defaultstate = new FeaState(true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LoadCaseBase[] GetCasesForState(FeaState state, LoadManager loadmanager, bool getcombination = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LoadCaseBase[] GetCasesForState(FeaState state, LoadCaseBase[] allcases, bool getcombination = false)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeaState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private FeaState(bool isdefault)
        {
        }
    }
}
