using System;
using System.Collections.Generic;
using System.Linq;
using Poly2Tri;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;

namespace FeMesher
{
    public partial class FeMesh
    {
        /// <summary>
        /// Section of a circular tube of the given outer diameter and wall thickness running along
        /// the given axis (a tube is the same about every axis across it).
        /// </summary>
        public FrameSectionFE CircularHollowSection(double diameter, double thickness, Axis axis)
        {
            var inner = diameter - 2 * thickness;
            var area = Math.PI / 4 * (diameter * diameter - inner * inner);
            var inertia = Math.PI / 64 * (Math.Pow(diameter, 4) - Math.Pow(inner, 4));
            return new FrameSectionFE
            {
                A = area,
                As2 = area / 2,
                As3 = area / 2,
                I1 = 2 * inertia,
                I2 = inertia,
                I3 = inertia
            };
        }
    }

    /// <summary>
    /// Global axes.
    /// </summary>
    public enum Axis
    {
        X,
        Y,
        Z
    }

    /// <summary>
    /// Which outer edges a shell mesh keeps.
    /// </summary>
    public enum MeshExternal
    {
        /// <summary>
        /// Edges whose ends (nearly) coincide are dropped.
        /// </summary>
        ExEdges,
        /// <summary>
        /// Edges ending at a mid node are dropped.
        /// </summary>
        MidNodes
    }

    /// <summary>
    /// Settings of the mesher.
    /// </summary>
    public static class Prameters
    {
        public static MeshExternal Shell_Mesh_Externals { get; set; } = MeshExternal.ExEdges;
    }

    /// <summary>
    /// Delaunay triangulation of the outline the points make (given in a plane frame: x, y; z is
    /// the height over the plane), each point with a tag; one panel per triangle.
    /// </summary>
    public class DT
    {
        private readonly double[][] points;
        private readonly object[] tags;
        private readonly List<double[]> rows = new List<double[]>();

        public DT(double[][] points, object[] tags)
        {
            this.points = points;
            this.tags = tags;
        }

        /// <summary>
        /// Triangles of the last ExecuteDT.
        /// </summary>
        public List<Panel> Panels { get; } = new List<Panel>();

        /// <summary>
        /// Adds a parameter row to the input (kept with it; the triangulation reads the points).
        /// </summary>
        public void AddROW(double[] row)
        {
            rows.Add(row);
        }

        /// <summary>
        /// Triangulates the outline and makes the panels, each with its points and their tags.
        /// </summary>
        public void ExecuteDT()
        {
            var outline = points.Select(p => new PolygonPoint(p[0], p[1])).ToList();
            var polygon = new Polygon(outline);
            P2T.Triangulate(polygon);
            Panels.Clear();
            foreach (var triangle in polygon.Triangles)
            {
                var index = new[] { triangle.Points._0, triangle.Points._1, triangle.Points._2 }
                    .Select(p => outline.IndexOf(p as PolygonPoint)).ToArray();
                Panels.Add(new Panel(index.Select(i => new Vector3d(points[i])).ToArray(), index.Select(i => tags[i]).ToArray()));
            }
        }
    }

    /// <summary>
    /// A triangle of a triangulation: its corner points and their tags.
    /// </summary>
    public class Panel
    {
        public Vector3d[] Points { get; }
        public object[] Tags { get; }

        public Panel(Vector3d[] points, object[] tags)
        {
            Points = points;
            Tags = tags;
        }

        /// <summary>
        /// Unit normal of the panel (right-hand order of its points).
        /// </summary>
        public Vector3d Normal => (Points[1] - Points[0]).Cross(Points[2] - Points[0]).Normalize();

        /// <summary>
        /// True when the line between the points tagged tag1 and tag2 is an edge of the panel.
        /// </summary>
        public bool ContainsLine1(int tag1, int tag2)
        {
            return Tags.Contains(tag1) && Tags.Contains(tag2);
        }
    }
}
