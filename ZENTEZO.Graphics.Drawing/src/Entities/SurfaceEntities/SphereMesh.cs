using System;
using System.Collections.Generic;

namespace ZENTEZO.Graphics
{
    internal static class SphereMesh
    {
        /// <summary>
        /// The points of a sphere of radius r about the origin, count slices round the z axis and
        /// count / 2 stacks from pole to pole, and its triangles (three indices each): one
        /// triangle a slice at each pole, two in every other stack.
        /// </summary>
        internal static Vector3f[] CreateSphere(out int[] index, int count, float r)
        {
            int stacks = Math.Max(2, count / 2);
            var points = new Vector3f[(count + 1) * (stacks + 1)];
            for (int j = 0; j <= stacks; j++)
                for (int i = 0; i <= count; i++)
                {
                    double phi = 2 * Math.PI * i / count, theta = Math.PI * j / stacks;
                    points[j * (count + 1) + i] = new Vector3f((float)(Math.Sin(theta) * Math.Cos(phi)), (float)(Math.Sin(theta) * Math.Sin(phi)), (float)Math.Cos(theta)) * r;
                }
            var triangles = new List<int>();
            for (int j = 0; j < stacks; j++)
                for (int i = 0; i < count; i++)
                {
                    int a = j * (count + 1) + i, b = a + count + 1;
                    if (j > 0)
                        triangles.AddRange(new[] { a, b, a + 1 });
                    if (j < stacks - 1)
                        triangles.AddRange(new[] { a + 1, b, b + 1 });
                }
            index = triangles.ToArray();
            return points;
        }
    }
}
