using System.Linq;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures
{
    // Members the connections read from the model.
    public partial class Structure
    {
        /// <summary>
        /// The model's structure groups.
        /// </summary>
        public System.Collections.Generic.List<StructureGroups.StructureGroup> Groups => structureGroups;

        /// <summary>
        /// Height of the story that starts at the level: up to the next level above it (0 for the
        /// top level or an unknown one).
        /// </summary>
        public double GetLengthByLevel(Level level)
        {
            if (level == null)
                return 0;
            var above = gridlevel.Where(x => x.BaseHeight > level.BaseHeight).OrderBy(x => x.BaseHeight).FirstOrDefault();
            return above == null ? 0 : above.BaseHeight - level.BaseHeight;
        }
    
        /// <summary>
        /// The level of the given kind: the standard (ground) level is the lowest level of the
        /// model (null when it has none).
        /// </summary>
        public Level GetStructureLevel(StructureLevel3D kind)
        {
            return gridlevel.OrderBy(x => x.BaseHeight).FirstOrDefault();
        }
    }

    /// <summary>
    /// Kind of level of the model.
    /// </summary>
    public enum StructureLevel3D
    {
        Standart,
    }
}
