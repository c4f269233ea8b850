using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.StructureElements;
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
        /// The basement height and the elements' levels the blocks were made from.
        /// </summary>
        double? blocksbodrum;
        Dictionary<StructureElement, double> blockslevels;

        /// <summary>
        /// Splits the structure into its building blocks (foundation, basement and storeys), the
        /// basement as high as the earthquake code (the structure's when none is given) says.
        /// Blocks made before (or given, as a saved model's) keep their design data unless they were
        /// made here and the basement height or the model (an element added, removed or moved to
        /// another level) changed since.
        /// </summary>
        public void CalculateBlocks(EartQuakeCodeBase code = null)
        {
            var bodrumkatıyüksekliği = (code ?? EarthQuakeCode)?.GetDepremAltKotuYüksekliği();
            var levels = Elements.Where(e => e.Nodes?.Any(n => n != null) == true).Distinct().ToDictionary(e => e, e => e.Nodes.Where(n => n != null).Sum(n => n.NodeLocation.Z));
            if (YapıBlocks.Count > 0 && (blockslevels == null || blocksbodrum == bodrumkatıyüksekliği && blockslevels.Count == levels.Count
                && levels.All(l => blockslevels.TryGetValue(l.Key, out var z) && System.Math.Abs(z - l.Value) < 0.001)))
                return;
            YapıBlocks.Clear();
            YapıBlocks.AddRange(new BuildingBlockCalculator(this, bodrumkatıyüksekliği).Calculate());
            blocksbodrum = bodrumkatıyüksekliği;
            blockslevels = levels;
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
