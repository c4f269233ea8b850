using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;

namespace ZENTEZO.SolidL
{
    public class SolidSurface
    {

        /// <summary>
        /// Bounds holds a single Vector3d, not a min/max pair.
        /// </summary>
        public Vector3d Bounds
        {
            get { return default; }
            set { }
        }

        public void IntersectSurface(SolidSurface BuySurf)
        {
           
        }

        public SolidSurface[] SplitSurfaces()
        {
            return null;
        }
    }
}
