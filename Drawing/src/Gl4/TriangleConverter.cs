/*
 * Turns quad index lists, four indices per quad, into six indices per quad for two triangles. It
 * first records every quad edge in a dictionary whose keys ignore direction, mapping each edge to
 * the start vertices of its occurrences. It then copies each quad's corners and fills two of the
 * six slots from that map. edgeinfo and EdgeEqualityComparer provide the undirected equality and a
 * hash that agrees with it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    //Converst quad faces to triangle faces
    internal static partial class TriangleConverter
    {
        //Converts quad face index data to triangle index data
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] ConvertQuadToTriangle(int[] indicies)
        {
            int nquads = indicies.Length / 4;
            // Fewer than 4 indices return an empty array before the multiple-of-4 check, so 1 to 3
            // indices do not throw; 6 indices do.
            if (indicies.Length < 4)
                return new int[] { };
            if (indicies.Length % 4 != 0)
                throw new ArgumentException("QuadFaceDraw should be a multiple of 4");

            var map = new Dictionary<edgeinfo, List<int>>(new EdgeEqualityComparer());

            var outerindicies = new int[6 * nquads];

            //Create a edgelist 
            for (int i = 0; i < nquads; i++) //ieration over quads
            {
                for (int j = 0; j < 4; j++)
                {
                    int index1 = 4 * i + j;
                    // (j + 1) % 4 closes the loop, so the fourth edge runs from the last corner
                    // back to the first.
                    int index2 = 4 * i + ((j + 1) % 4);

                    var cinfo = new edgeinfo(indicies[index1], indicies[index2]);

                    // The value stored is the edge's start vertex; a neighbouring quad sharing the
                    // edge in reverse appends its own start vertex to the same list.
                    AddEdge(map, cinfo, indicies[index1]);

                }
            }


            // Each quad fills its own 6 of the 6N entries.
            for (int i = 0; i < nquads; i++)
            {
                // Worked case, single quad [0,1,2,3]: the map is {0,1}:[0], {1,2}:[1], {2,3}:[2],
                // {3,0}:[3]. The first lookup skips 2 and gives 0, and the last skips 0 and gives
                // 2, so the output is [0,0,1,2,3,2].
                outerindicies[6 * i + 0] = GetOtherIndex(map, indicies, new edgeinfo(indicies[4 * i + 0], indicies[4 * i + 1]), indicies[4 * i + 2]);
                outerindicies[6 * i + 1] = indicies[4 * i + 0];
                outerindicies[6 * i + 2] = indicies[4 * i + 1];

                outerindicies[6 * i + 3] = indicies[4 * i + 2];
                outerindicies[6 * i + 4] = indicies[4 * i + 3];
                outerindicies[6 * i + 5] = GetOtherIndex(map, indicies, new edgeinfo(indicies[4 * i + 2], indicies[4 * i + 3]), indicies[4 * i + 0]);

            }


            return outerindicies;

        }

        private static void AddEdge(Dictionary<edgeinfo, List<int>> map, edgeinfo index, int v)
        {
            // An edge already present in either direction extends its list instead of adding a new
            // key.
            if (map.ContainsKey(index))
            {
                map[index].Add(v);

            }
            else
                map.Add(index, new List<int> { v });

        }

        /// <summary>
        /// Returns the first recorded vertex for the edge that differs from currentindex, in
        /// insertion order; it throws if every entry equals currentindex.
        /// </summary>
        private static int GetOtherIndex(Dictionary<edgeinfo, List<int>> map, int[] vs, edgeinfo e, int currentindex)
        {
            var index = map[e];

            foreach (var i in index)
            {
                if (i != currentindex)
                    return i;
            }

            throw new ArgumentException("can not find other index");

        }
    }

    /// <summary>
    /// Edge between two vertex indices; equality ignores order, so (3,7) equals (7,3).
    /// </summary>
    internal struct edgeinfo
    {
        public int v1, v2;

        public edgeinfo(int x, int y)
        {
            v1 = x;
            v2 = y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            if (obj is not edgeinfo inf)
                return false;

            if (v1 == inf.v1 && v2 == inf.v2)
                return true;
            else if (v2 == inf.v1 && v1 == inf.v2)
                return true;
            else
                return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // Using the larger index makes the hash order-independent, as the equality requires:
            // (3,7) and (7,3) both hash to 7.
            return v1 > v2 ? v1 : v2;
        }

        /// <summary>
        /// Only info.v2 is compared. It returns true when either end of this edge equals it, and
        /// otherindex is v2 when v1 matches and v1 otherwise. For example, this edge (4,9) with
        /// info.v2 9 returns true with otherindex 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(edgeinfo info, out int otherindex)
        {
            var fi = info.v1;
            var si = info.v2;

            fi = v1 == si ? v1 : v2;

            otherindex = v1 == si ? v2 : v1;

            return fi == si;

        }


    }

    /// <summary>
    /// Dictionary comparer for ConvertQuadToTriangle, using the same undirected equality and
    /// larger-index hash as edgeinfo.
    /// </summary>
    internal class EdgeEqualityComparer : IEqualityComparer<edgeinfo>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(edgeinfo obj1, edgeinfo obj2)
        {
            if (obj1.v1 == obj2.v1 && obj1.v2 == obj2.v2)
                return true;
            else if (obj1.v1 == obj2.v2 && obj1.v2 == obj2.v1)
                return true;
            else
                return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetHashCode(edgeinfo obj)
        {
            return obj.v1 > obj.v2 ? obj.v1 : obj.v2;
        }
    }
}
