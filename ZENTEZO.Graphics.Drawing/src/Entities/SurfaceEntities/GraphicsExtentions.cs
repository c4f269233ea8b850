using System.Collections.Generic;
using System.Linq;
using ZENTEZO.SolidL;

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities
{
    internal static partial class GraphicsExtentions
    {
        /// <summary>
        /// The surface of a face bounded by a loop given as the points of its edges in order, each
        /// edge ending where the next begins: the joined outline triangulated in its plane, every
        /// corner carrying the face normal.
        /// </summary>
        internal static SurfaceEntity[] TriangulateLoop(IEnumerable<Vector3d[]> loops)
        {
            var outline = new List<Vector3d>();
            foreach (var points in loops)
                outline.AddRange(points.Take(points.Length - 1));
            if (outline.Count < 3)
                return new SurfaceEntity[0];
            var triangles = SolidFace.CreatePolygonFace(outline.ToArray()).Triangles;
            return new[] { new SurfaceEntity(triangles.Points.Select(p => (Vector3f)p).ToArray(), triangles.Normals.Select(n => (Vector3f)n).ToArray(), triangles.Indices, null) };
        }
    }
}
