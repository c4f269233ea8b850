using CoreApi.AutoSaving;
using System.Collections.Generic;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    // Values the callers of SurfaceElement set and read under these names.
    public partial class SurfaceElement
    {
        public bool IsAutoAncharableChanged { get; set; }

        public List<AutoSavable> autosaves { get; set; }

        /// <summary>
        /// Surface elements are drawn with textures (set once for a whole element family).
        /// </summary>
        public static bool usetexture { get; set; }

    }
}
