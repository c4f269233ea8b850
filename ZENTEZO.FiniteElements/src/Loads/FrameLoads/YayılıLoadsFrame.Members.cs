namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    public partial class YayılıLoadsFrame
    {
        /// <summary>
        /// Axes the load values are given in: the member's local axes for the Local1..Local3
        /// directions, else the global axes.
        /// </summary>
        public GlobalStructureLocal CoordinateSystem
        {
            get
            {
                return Direction == YayılıLoadDirection.Local1 || Direction == YayılıLoadDirection.Local2 || Direction == YayılıLoadDirection.Local3
                    ? GlobalStructureLocal.Local
                    : GlobalStructureLocal.Global;
            }
        }
    }

    /// <summary>
    /// Axes a frame load is given in.
    /// </summary>
    public enum GlobalStructureLocal
    {
        Global,
        Local
    }
}
