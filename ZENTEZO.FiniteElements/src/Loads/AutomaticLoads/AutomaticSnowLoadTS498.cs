/*
 * Snow load type over AutomaticSnowLoad with a Pk0 value; as written, CreateAutomaticLoad adds
 * nothing to the structure, FindDriftInfo returns null, and calculate_Pk and calculate_m return 0
 * for every input.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads.AutomaticLoads
{
    public class AutomaticSnowLoadTS498 : AutomaticSnowLoad
    {

        public AutomaticSnowLoadTS498(float pk0)
        {

        }

        public override void CreateAutomaticLoad(FeStructure yapı, LoadCaseStatic pattern)
        {
            
        }

        private SnowDriftInfo FindDriftInfo(SurfaceShape surface, SnowDriftInfo[] infos)
        {
            return null;
        }

        private void AssingLoad(SurfaceShape snowsurface,
            LoadCaseStatic pattern, SnowDriftInfo info)
        {
           
        }
        /// <summary>
        /// Settable only inside this class and not assigned by the constructor, so it stays at its
        /// default of 0.
        /// </summary>
        public float Pk0 { get; private set; }

        private double calculate_Pk(double m)
        {
            return 0;
        }


        public static double calculate_m(double açı)
        {
            return 0;
        }
    }
}
