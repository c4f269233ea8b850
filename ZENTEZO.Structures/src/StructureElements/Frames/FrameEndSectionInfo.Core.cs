using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public partial class FrameEndSectionInfo
    {
        /// <summary>
        /// The corners of the solid's faces, each with its face's normal.
        /// </summary>
        static (Vector3d Normal, Vector3d Start)[] Vertexes(Solid solid)
        {
            return solid.Faces.SelectMany(f => f.Bound.Points.Select(p => (f.Normal, p))).ToArray();
        }

        /// <summary>
        /// A solid of polygon faces: faceVertexCounts[i] corners each, taken in turn from
        /// faceVertexIndices into points.
        /// </summary>
        static Solid CreateSolid(Vector3d[] points, ushort[] faceVertexCounts, ushort[] faceVertexIndices)
        {
            var faces = new List<SolidFace>();
            int k = 0;
            foreach (var count in faceVertexCounts)
            {
                var corners = new Vector3d[count];
                for (int i = 0; i < count && k < faceVertexIndices.Length; i++, k++)
                {
                    corners[i] = points[faceVertexIndices[k] % points.Length];
                }
                if (count >= 3)
                {
                    faces.Add(SolidFace.CreatePolygonFace(corners));
                }
            }
            return new Solid(faces.ToArray());
        }
    }
}
