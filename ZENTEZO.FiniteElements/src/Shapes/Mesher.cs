using System.Collections.Generic;
using System.Linq;
using Poly2Tri;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Shapes
{
    /// <summary>
    /// Meshes surface shapes into shells.
    /// </summary>
    internal static class Mesher
    {
        /// <summary>
        /// Triangulates the outline of the shape (with its holes) in the shape's plane and makes a
        /// three-node shell of each triangle, with the section and material of the shape's
        /// physical element; triangles meeting at a point share its node.
        /// </summary>
        internal static ShellFE[] MeshShell(SurfaceShape shape)
        {
            var bound = shape.BoundPoints;
            var origin = bound[0];
            var xaxis = (bound[1] - origin).Normalize();
            var yaxis = shape.BestFitPlane.Normal.Cross(xaxis);
            PolygonPoint to2d(Vector3d p)
            {
                var d = p - origin;
                return new PolygonPoint(d.Dot(xaxis), d.Dot(yaxis));
            }

            var polygon = new Polygon(bound.Select(to2d).ToList());
            if (shape.HolePoints != null)
                foreach (var hole in shape.HolePoints)
                    polygon.AddHole(new Polygon(hole.Select(to2d).ToList()));
            P2T.Triangulate(polygon);

            var nodes = new Dictionary<TriangulationPoint, NodeFE>();
            NodeFE node(TriangulationPoint p)
            {
                if (!nodes.TryGetValue(p, out var n))
                    nodes[p] = n = new NodeFE(origin + xaxis * p.X + yaxis * p.Y, shape.PhysicalElement);
                return n;
            }

            var section = (shape.PhysicalElement as ISectionElement)?.Section;
            var material = (shape.PhysicalElement as IHaveMaterial)?.Material;
            return polygon.Triangles
                .Select(t => (ShellFE)new Shell3FE(shape.PhysicalElement, node(t.Points._0), node(t.Points._1), node(t.Points._2), section, material))
                .ToArray();
        }
    }
}
