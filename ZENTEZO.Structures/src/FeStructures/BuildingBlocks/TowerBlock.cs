using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using CoreApi.AutoSaving;
using System.Collections.Generic;
using System.Linq;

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
            // Lowest first, each block joins the towers of the blocks placed before it that it
            // touches, merging them where it touches more than one; a block touching none starts
            // a tower.
            foreach (var block in blocks)
            {
                block.Tower = null;
                block.connectedblocks = blocks.Where(b => b != block && b.IsConnected(block)).ToArray();
            }
            foreach (var block in blocks.OrderBy(b => b.Zmin))
                if (!block.CombineBlock(true, true))
                    block.Tower = createtower(block);
        }

        private static bool ispodium(BuildingBlock block, BuildingBlock[] others)
        {
            // Always true, so every block is classed as a podium.
            return true;
        }

        /// <summary>
        /// The tower's storey blocks, lowest first.
        /// </summary>
        public List<BuildingBlock> Blocks { get; } = new List<BuildingBlock>();

        public BuildingBlock GetTopBlock()
        {
            return Blocks.LastOrDefault();
        }

        private int CalculateNodeCount()
        {
            return 0;
        }

        /// <summary>
        /// The storey blocks (not the foundation or basement ones) stacked into towers, each
        /// tower's blocks lowest first (CalssifyBlocksAndCombine).
        /// </summary>
        public static TowerBlock[] CalculateTowers(BuildingBlock[] blocks)
        {
            var storeys = blocks.Where(b => !b.IsTemelBlock && !b.IsBodrumKat).ToArray();
            CalssifyBlocksAndCombine(storeys);
            var towers = storeys.Select(b => b.Tower).Distinct().ToArray();
            foreach (var tower in towers)
            {
                tower.Blocks.Sort((a, b) => a.Zmin.CompareTo(b.Zmin));
                tower.Zmin = tower.ZTaban = tower.Blocks[0].Zmin;
                tower.Zmax = tower.Blocks.Max(b => b.Zmax);
            }
            return towers;
        }

        internal void createtowerinfos()
        {

        }

        public double Zmin { get; set; }
        public double ZTaban { get; set; }
        public double Zmax { get; set; }

        private static TowerBlock createtower(BuildingBlock block)
        {
            var tower = new TowerBlock();
            tower.Blocks.Add(block);
            return tower;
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
