using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Models
{
    // Values the callers of Model set and read under these names.
    public partial class Model
    {
        public List<Vector3d>[] endinsertsections { get; set; }

        public List<Vector3d>[] startinsertsections { get; set; }

        /// <summary>
        /// The nearest (or, far, the farthest) of the surfaces the ray meets, each moved ofset
        /// along its normal; t how far along the ray, -1 and null where it meets none.
        /// </summary>
        static Vector3d? IntersectSurfaces(ConnectionSurface[] surfaces, RayD ray, float ofset, bool far, ref double t, ref ConnectionSurface surface)
        {
            Vector3d? result = null;
            foreach (var item in (surfaces ?? new ConnectionSurface[0]).Where(item => item != null))
            {
                var hit = item.IntersectRay(ref ray, out double t2, false, item.Normal * ofset);
                if (hit != null && t2 >= 0 && (result == null || (far ? t2 > t : t2 < t)))
                {
                    result = hit;
                    t = t2;
                    surface = item;
                }
            }
            return result;
        }
    }
}
