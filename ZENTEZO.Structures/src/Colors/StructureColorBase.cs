using System.Drawing;

namespace ZENTEZO.Structures.Colors
{
    /// <summary>
    /// Colours the model's elements are drawn in.
    /// </summary>
    public static class StructureColorBase
    {
        /// <summary>
        /// Concrete surfaces (walls, slabs).
        /// </summary>
        public static Color ConcreteSurfaceColor { get; set; } = Color.FromArgb(190, 190, 185);
    }
}
