using System.Drawing;
using Drawing.Entities;

namespace ZENTEZO.Structures.Grids.GridSystems
{
    public abstract partial class GridStoryEntiy
    {
        /// <summary>
        /// The drawing of the grid on the story.
        /// </summary>
        protected EntityGroup Entity { get; set; } = new EntityGroup();

        /// <summary>
        /// Colours a selected grid is highlighted with in the result views.
        /// </summary>
        public static Color ResultLightColor { get; set; } = Color.Orange;

        public static Color ResultLightEdgeColor { get; set; } = Color.DarkOrange;

        /// <summary>
        /// Shows the grid's drawing in the highlight colours.
        /// </summary>
        public void HightLight(Color color, Color edgecolor)
        {
            Entity.Select(color, edgecolor, default);
        }

        /// <summary>
        /// Takes the highlight off the grid's drawing.
        /// </summary>
        public void DeHightLight()
        {
            Entity.UnSelect();
        }
    }
}
