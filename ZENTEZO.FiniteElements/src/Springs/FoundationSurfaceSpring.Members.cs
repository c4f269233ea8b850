using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Shapes;

namespace ZENTEZO.FiniteElements.Springs
{
    public partial class FoundationSurfaceSpring
    {
        /// <summary>
        /// Shell group the spring was last split over.
        /// </summary>
        public SheelGroupBase Splitter { get; private set; }

        /// <summary>
        /// Foundation surface the spring is given on; its meshes are the shells it covers.
        /// </summary>
        public SurfaceShape ShellSurface { get; set; }

        /// <summary>
        /// The shell groups that took the spring, one entry each.
        /// </summary>
        public SpringGroup[] Springs_ { get; private set; }
    }

    /// <summary>
    /// A spring together with a shell group that took it.
    /// </summary>
    public struct SpringGroup
    {
        public SheelGroupBase Group;
        public Spring Spring;

        public void AddSpring(SheelGroupBase group, Spring spring)
        {
            this.Group = group;
            this.Spring = spring;
        }
    }
}
