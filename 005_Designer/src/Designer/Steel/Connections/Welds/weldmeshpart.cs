using Designer.Steel;
using System.Collections.Generic;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace Designer.Steel.Connections.Welds
{
    /// <summary>
    /// One short straight piece of a weld, with its throat a, length, area and distances from the
    /// centre of the group.
    /// </summary>
    public class weldmeshpart
    {
        /// <summary>
        /// Static and writable, so one change affects every later call that uses it.
        /// </summary>
        static double meshlength = 0.002;

        public float Scaler;

        public float length;

        /// <summary>
        /// Kaynak
        /// </summary>
        public float a;
        /// <summary>
        /// Merkezden ortalama uzaklık. Bu değer radyyal Moment alanının yaxlaşık olarak a ile çarpılmsına ve alana bölünmesine eşittir.
        /// </summary>
        public float rxy;
        /// <summary>
        /// X eksenine göre dik olan uzaklık
        /// </summary>
        public float rx;
        /// <summary>
        /// Y eksenine göre dik olan uzaklık
        /// </summary>
        public float ry;

        public float Area;



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateParts(List<weldmeshpart> meshpartslist, WeldPart part, Vector3d origin, Vector3d v1, Vector3d v2)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void kaynakboyu_sınırla(Vector3d p1, Vector3d p2, float a, out float lenghscaler)
        {
            lenghscaler = 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public weldmeshpart(Vector2d p1, Vector2d p2, float a, float scaler = 1)
        {
           
        }

    }
}
