namespace ZENTEZO.Structures.Namings
{
    // Named options the connection parts and bolts build their solids for.
    public partial class DrawingSolidOption
    {
        /// <summary>
        /// Full solids (bolts with nuts and washers).
        /// </summary>
        public static DrawingSolidOption Solids { get; } = new DrawingSolidOption();

        /// <summary>
        /// The simple solids of technical drawings.
        /// </summary>
        public static DrawingSolidOption TechDrawing { get; } = new DrawingSolidOption();

        /// <summary>
        /// The solid as it is processed (cut) in the shop.
        /// </summary>
        public static DrawingSolidOption ProcessingSolid { get; } = new DrawingSolidOption();

        /// <summary>
        /// The solids added to a view.
        /// </summary>
        public static DrawingSolidOption AddToView { get; } = new DrawingSolidOption();

        /// <summary>
        /// Welds drawn in the standard way.
        /// </summary>
        public static DrawingSolidOption WeldStandard { get; } = new DrawingSolidOption();

        /// <summary>
        /// Boundary-representation solids.
        /// </summary>
        public static DrawingSolidOption brep { get; } = new DrawingSolidOption { IsEnableBrepMod = true };

        /// <summary>
        /// This option is the named one.
        /// </summary>
        public bool HasFlag(DrawingSolidOption option)
        {
            return ReferenceEquals(this, option);
        }
    }
}
