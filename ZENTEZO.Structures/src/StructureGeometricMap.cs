using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// A structure's geometric map: its members' centre lines with the parts on them.
    /// </summary>
    public class StructureGeometricMap
    {
        public StructureGeometricMap(Structure structure)
        {
            CenterLinesModel = new CenterLinesModel(structure);
        }

        public CenterLinesModel CenterLinesModel { get; }
    }

    public class CenterLinesModel
    {
        private readonly Structure structure;

        public CenterLinesModel(Structure structure)
        {
            this.structure = structure;
        }

        /// <summary>
        /// The brace gusset of the model's connections made for the member (its main frame).
        /// </summary>
        public BraceGusset GetCrossingBraceGusset(Frame frame)
        {
            return structure.Connections.SelectMany(c => c.Parts).OfType<BraceGusset>().FirstOrDefault(g => g.Frame == frame);
        }
    }
}
