/*
 * Control takes five parallel input arrays (two point arrays and three vector arrays) and sets
 * every output array to null. weldinfo keeps a squared length and an add flag for one entry, and
 * its IsEqualWeld returns true for any other entry.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public class WeldExistControl
    {
        public static void Control(Vector3d[] p1, Vector3d[] p2, Vector3f[] v1, Vector3f[] v2, Vector3f[] v3, out Vector3d[] p1out, out Vector3d[] p2out, out Vector3f[] v1out, out Vector3f[] v2out, out Vector3f[] v3out)
        {
            p1out = null;
            p2out = null;
            v1out = null;
            v2out = null;
            v3out = null;
        }

       
    }
    class weldinfo
    {
        public double lengthsquare;
        public bool add = false;
        public weldinfo(Vector3d p1, Vector3d p2, Vector3f v1, Vector3f v2, Vector3f v3)
        {
            
        }

        public bool IsEqualWeld(weldinfo other)
        {
            
            return true;
        }
    }
}
