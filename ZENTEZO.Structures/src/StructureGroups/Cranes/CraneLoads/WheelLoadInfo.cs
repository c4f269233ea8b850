using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.Cranes.CraneLoads

{
    internal class WheelLoadInfo
    {
        public double[] Distances;
        public double[] VerticaLoads;
        public double[] SideLoads;
        public double[] AxisLoads;

        /// <summary>
        /// The wheels of one rail: each wheel's distance behind the first along the runway and its
        /// vertical, side (across the runway) and axis (along it) loads; side and axis may be null.
        /// </summary>
        public WheelLoadInfo(double[] distances, double[] verticalLoads, double[] sideLoads, double[] axisLoads)
        {
            Distances = distances;
            VerticaLoads = verticalLoads;
            SideLoads = sideLoads;
            AxisLoads = axisLoads;
        }
    }

}
