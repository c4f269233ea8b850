/*
 * Snow-load base type whose surface helpers give fixed answers as written: both surface searches
 * return null, calculateangle returns 0, and the contact and nearness tests return true for any
 * input.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads.AutomaticLoads
{
    public abstract class AutomaticSnowLoad : AutomaticLoad
    {
        protected SurfaceShape[] FindSurfacesContainSnow(SurfaceShape[] surfaces)
        {
            return null;
        }

        internal static  double calculateangle(SurfaceShape snowloadsurface)
        {
            return 0;
        }

        public SnowDriftInfo[] FindSnowDriftedSurfaces(SurfaceShape[] testsurface, SurfaceShape[] allsurface)
        {
            return null;
        }

        private bool IsContactSurface(SurfaceShape s1, SurfaceShape s2)
        {
            return true;
        }
        /// <summary>
        /// Static and internal, so it can be called without an instance; neither po nor surface is
        /// read.
        /// </summary>
        internal static bool Isnear(Vector3d po, SurfaceShape surface)
        {
            return true;
        }
    }
}
