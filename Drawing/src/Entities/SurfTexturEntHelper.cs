/*
 * Static helpers that take vertex positions and triangle indices; the pick test always reports no
 * hit, with null distance and null triangle data, and FindBoundEdge returns null.
 */
using Drawing.Gl4;
using OpenTK.Graphics.OpenGL;
using STA.Drawing;
using ZENTEZO.Graphics;

namespace Drawing.Entities
{
    public class SurfTexturEntHelper
    {
        public static float? IsIntersecEntity(PickInfo info, MatrixDG? ofset, Vector3f[] VertexPositions, int[] IndexTriangle, PickMode pickmode, out TriangleIntersectUvData triangledata)
        {
            triangledata = null;
            return null;
        }

        public static int[] FindBoundEdge(Vector3f[] bufer, int[] üçgen_index, WPFDraw info)
        {
            return null;
        }
    }
}
