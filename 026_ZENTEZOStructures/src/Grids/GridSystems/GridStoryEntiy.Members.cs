using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.Grids.GridSystems
{
    public abstract partial class GridStoryEntiy
    {
        /// <summary>
        /// The drawing of the grid on the story.
        /// </summary>
        protected EntityGroup Entity { get; set; } = new EntityGroup();
    }
}
