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
        /// The storey blocks (not the foundation or basement ones) stacked into towers, lowest
        /// first: a block joins the tower holding a block it shares a node with, else starts one.
        /// </summary>
        public static TowerBlock[] CalculateTowers(BuildingBlock[] blocks)
        {
            var towers = new List<TowerBlock>();
            foreach (var block in blocks.Where(b => !b.IsTemelBlock && !b.IsBodrumKat).OrderBy(b => b.Zmin))
            {
                var tower = towers.FirstOrDefault(t => t.Blocks.Any(b => b.IsConnected(block)));
                if (tower == null)
                    towers.Add(tower = new TowerBlock { Zmin = block.Zmin, ZTaban = block.Zmin });
                tower.Blocks.Add(block);
                tower.Zmax = System.Math.Max(tower.Zmax, block.Zmax);
            }
            return towers.ToArray();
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
