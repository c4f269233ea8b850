using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.FeStructures.BuildingBlocks
{
    /// <summary>
    /// Splits blocks into towers. Zmin, ZTaban and Zmax hold its vertical range.
    /// </summary>
    public class TowerBlock : AutoSavable
    {
        /// <summary>
        /// Takes blocks by array and returns nothing.
        /// </summary>
        public static void CalssifyBlocksAndCombine(BuildingBlock[] blocks)
        {

        }

        private static bool ispodium(BuildingBlock block, BuildingBlock[] others)
        {
            // Always true, so every block is classed as a podium.
            return true;
        }

        public BuildingBlock GetTopBlock()
        {
            // Always returns null.
            return null;
        }

        private int CalculateNodeCount()
        {
            return 0;
        }

        public static TowerBlock[] CalculateTowers(BuildingBlock[] blocks)
        {
            // Returns null, not an empty array, for any input.
            return null;
        }

        internal void createtowerinfos()
        {

        }

        public double Zmin { get; set; }
        public double ZTaban { get; set; }
        public double Zmax { get; set; }

        private static TowerBlock createtower(BuildingBlock block)
        {
            // Always returns null.
            return null;
        }

        private void combine_allnormalblocks()
        {

        }

        private void findandadd_podium_basement()
        {

        }

        public override string ToString()
        {
            // default(string) is null.
            return default(string);
        }
    }
}
