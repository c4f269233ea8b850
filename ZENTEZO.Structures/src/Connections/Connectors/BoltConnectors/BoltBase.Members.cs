using System;
using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public abstract partial class BoltRadial
    {
        /// <summary>
        /// The bolt positions on the pattern's plane (x, 0, z), deleted ones included.
        /// </summary>
        Vector3f[] defaultpositions = new Vector3f[0];

        /// <summary>
        /// Places the bolts on NRadial.RayCount rays around the centre (the first ray turned by
        /// StartOfsetStep degrees); on each ray Values.Sum() bolts sit evenly out to radius R.
        /// </summary>
        void CreateDefaultBolts()
        {
            if (NRadial == null) { defaultpositions = new Vector3f[0]; return; }
            int rays = NRadial.RayCount;
            int onray = NRadial.Values.Sum();
            defaultpositions = Enumerable.Range(0, rays).SelectMany(k =>
            {
                var a = 2 * Math.PI * k / Math.Max(rays, 1) + StartOfsetStep * Math.PI / 180;
                return Enumerable.Range(1, onray).Select(j => new Vector3f((float)(Math.Cos(a) * R * j / onray), 0, (float)(Math.Sin(a) * R * j / onray)));
            }).ToArray();
        }
    }

    public partial class BoltPlatePlateCircle
    {
        /// <summary>
        /// A new circular group starts with one ray of one bolt.
        /// </summary>
        void setup()
        {
            if (NRadial == null)
                NRadial = new FrameArray.SplitInfo { RayCount = 1, Values = new[] { 1 } };
        }
    }
}
