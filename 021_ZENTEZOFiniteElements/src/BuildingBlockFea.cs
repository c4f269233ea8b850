using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;



namespace ZENTEZO.FiniteElements
{
    public class BuildingBlockFea : AutoSavable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuildingBlockFea()
        {

        }

        /// <summary>
        /// The three flags are read-only and independent, so a block may report more than one at
        /// once.
        /// </summary>
        public bool IsBodrumKat { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; }  }
        public bool IsTemelBlock { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        public bool IsPodium { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
    }
}
