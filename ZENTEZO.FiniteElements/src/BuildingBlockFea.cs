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
        /// The kind of the block: the foundation, a basement storey or a podium.
        /// </summary>
        public bool IsBodrumKat { get; set; }
        public bool IsTemelBlock { get; set; }

        public bool IsPodium { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }
    }
}
