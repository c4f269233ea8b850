using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.FeStructures.BuildingBlocks
{
    // Members of BuildingBlock that the design codes and the design saver use.
    public partial class BuildingBlock
    {
        public BuildingBlock()
        {
        }

        /// <summary>
        /// The block as BlockSaver saved it, holding the model objects it names.
        /// </summary>
        public BuildingBlock(Saving.SaveGroupInfos info, System.Collections.Generic.IList<object> modelobjects = null)
        {
            info?.SetTo(this, new object[0], modelobjects ?? new object[0]);
        }

        /// <summary>
        /// The block's number among the structure's blocks (Structure.YapıBlocks).
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The lowest storey of the block.
        /// </summary>
        public Story BaseStory { get; set; }

        /// <summary>
        /// The design results kept for the block (DesignSaver saves and opens them).
        /// </summary>
        public BlockDesignData Designdata { get; } = new BlockDesignData();
    }
}
