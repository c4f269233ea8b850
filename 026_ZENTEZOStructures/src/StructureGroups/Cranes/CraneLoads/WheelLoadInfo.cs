using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.StructureGroups.Cranes.CraneLoads

{
    internal class WheelLoadInfo
    {
        public double[] Distances;
        public double[] VerticaLoads;
        public double[] SideLoads;
        public double[] AxisLoads;

        public WheelLoadInfo(double[] distances, double[] verticalLoads, double[] sideLoads, double[] axisLoads)
        {

        }
    }

}
