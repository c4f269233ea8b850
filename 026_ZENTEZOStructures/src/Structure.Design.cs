using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures
{
    // Members of Structure that the design settings and the design codes use.
    public partial class Structure
    {
        /// <summary>
        /// The building blocks the structure is split into, each with its design data.
        /// </summary>
        public List<BuildingBlock> YapıBlocks { get; } = new List<BuildingBlock>();

        /// <summary>
        /// Splits the structure into its building blocks (foundation, basement and storeys) when
        /// it holds none yet; blocks made before keep their design data.
        /// </summary>
        public void CalculateBlocks()
        {
            if (YapıBlocks.Count == 0)
                YapıBlocks.AddRange(new BuildingBlockCalculator(this, null).Calculate());
        }

        /// <summary>
        /// The steel frame results of all blocks, each once (a container is kept by every block it spans).
        /// </summary>
        public IEnumerable<SteelFrameResultContainer> SteelFrameDesignResults => YapıBlocks.SelectMany(b => b.Designdata.SteelFrameDesignResults).Distinct();

        /// <summary>
        /// The frames whose design type has any of the given types (a 0 type adds nothing).
        /// </summary>
        public HashSet<Frame> GetStructurePartsByDesignType(params FrameDesignType[] types)
        {
            var mask = types.Aggregate((FrameDesignType)0, (all, type) => all | type);
            return new HashSet<Frame>(Elements.OfType<Frame>().Where(f => f.DesingTyper != null && (f.DesingTyper.DesingType & mask) != 0));
        }
    }
}
