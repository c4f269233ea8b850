/*
 * Builds one segment for each index of five parallel arrays. A segment is marked used when its
 * start point matches the start or end point of any other segment. findconnectedsegment returns
 * null and reports start as the connect type.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public class weldsegment
    {
        public bool isused;

        public weldsegment findconnectedsegment(weldsegment[] others, out connecttype contip)
        {
            contip = connecttype.start;
            return null;
        }

        public static weldsegment[] create(Vector3d[] p1, Vector3d[] p2, Vector3f[] v1, Vector3f[] v2, Vector3f[] v3)
        {
            // The length of p1 sets the segment count, and p2 must be at least that long; the
            // three vector arrays are not read.
            weldsegment[] segs = new weldsegment[p1.Length];
            for (int i = 0; i < segs.Length; i++)
            {
                segs[i] = new weldsegment();
            }

            for (int i = 0; i < segs.Length; i++)
            {
                int count = 0;
                for (int j = 0; j < segs.Length; j++)
                {
                    if (i != j)
                    {
                        //p1
                        if (p1[i].IsEqual(p1[j]))
                        {
                            count++;
                        }

                        if (p1[i].IsEqual(p2[j]))
                        {
                            count++;
                        }
                    }
                }
                // Only the start point p1[i] is tested, so a segment that touches others only at
                // its end point stays unused. For example, with p1 = {A, B} and p2 = {B, C},
                // segment 1 is used because B matches p2[0], while segment 0 stays unused.
                segs[i].isused = count != 0;
            }
            return segs;
        }
        public enum connecttype
        {
            start, end
        }
    }
}
