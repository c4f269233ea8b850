/*
 * Converts a plain triangle index list into triangles-with-adjacency layout, with six indices per
 * triangle. The triangle's own vertices go at even slots, and at each odd slot goes the vertex of
 * the neighbouring triangle opposite the shared edge. A first pass maps every undirected edge to
 * the index-array positions of the vertices opposite it. A second pass writes the output using
 * `FindAdjacent`.
 */
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Graphics.Drawing.Gl4
{
    /// <summary>
    /// Provides operations relate to converting triangle to adjusement representation
    /// </summary>
    internal static partial class TriangleConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] ConvertToAdjacency(int[] indices)
        {
            // The comparer treats (a,b) and (b,a) as one edge, so both triangles sharing an edge
            // land in the same list.
            var edges = new Dictionary<edgeinfo, List<int>>(new EdgeEqualityComparer());
            for (var i = 0; i < indices.Length; i += 3)
            {
                // Stores `i + 2` because that position holds the vertex opposite the edge from `i`
                // to `i + 1`.
                AddEdge(edges, new edgeinfo(indices[i], indices[i + 1]), i + 2);
                AddEdge(edges, new edgeinfo(indices[i + 1], indices[i + 2]), i);
                AddEdge(edges, new edgeinfo(indices[i + 2], indices[i]), i + 1);
            }
            // Six outputs per input triangle: 12 indices give 24. The input length must be a
            // multiple of three, or `indices[i + 2]` goes out of range.
            var result = new int[6 * indices.Length / 3];
            for (var i = 0; i < indices.Length; i += 3)
            {
                // The triangle starting at index `i` fills `result[2i]` to `result[2i+5]`; for `i`
                // = 3 that is slots 6–11.
                result[2 * i] = indices[i];
                result[2 * i + 2] = indices[i + 1];
                result[2 * i + 4] = indices[i + 2];
                result[2 * i + 1] = FindAdjacent(edges, indices, new edgeinfo(indices[i], indices[i + 1]), i + 2);
                result[2 * i + 3] = FindAdjacent(edges, indices, new edgeinfo(indices[i + 1], indices[i + 2]), i);
                result[2 * i + 5] = FindAdjacent(edges, indices, new edgeinfo(indices[i + 2], indices[i]), i + 1);
            }
            GC.Collect();

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int FindAdjacent(Dictionary<edgeinfo, List<int>> edges, int[] indices, edgeinfo edge, int opposite)
        {
            List<int> found = new List<int>();
            // The key always exists, because the first pass added every edge of every triangle.
            foreach (var position in edges[edge])
            {
                // Keeps the stored positions of the other triangles on this edge: every one but
                // this triangle's own opposite vertex.
                if (position != opposite)
                {
                    found.Add(position);
                    continue;
                }
            }

            // Throws unless exactly one other triangle shares the edge, so every edge must belong
            // to exactly two triangles.
            if (found.Count > 1)
                throw new Exception();
            else if (found.Count == 1)
                return indices[found[0]];
            else
                throw new Exception();

        }
    }
}
