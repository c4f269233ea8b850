using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    // Values the callers of Sheeting set and read under these names.
    public partial class Sheeting
    {
        public double MeshOfsetFromSolid { get; set; }

        /// <summary>
        /// The sheeting plane's normal as placed (before any alignment).
        /// </summary>
        public Vector3d RawNormal { get; set; }
    }
}
