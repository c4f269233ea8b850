using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Shapes
{
    public partial class SurfaceShape
    {
        /// <summary>
        /// A surface shape bounded by the given outline, with holes (null: none).
        /// </summary>
        public SurfaceShape(Vector3d[] boundpoints, Vector3d[][] holepoints) : base()
        {
            this.BoundPoints = boundpoints;
            this.HolePoints = holepoints;
        }

        /// <summary>
        /// Outline of the surface.
        /// </summary>
        public Vector3d[] BoundPoints { get; set; }

        /// <summary>
        /// Outlines of the holes of the surface.
        /// </summary>
        public Vector3d[][] HolePoints { get; set; }

        /// <summary>
        /// Number of edges of the outline.
        /// </summary>
        public int EdgeCount => BoundPoints.Length;

        /// <summary>
        /// Puts the surface loads on the shells of the mesh.
        /// </summary>
        public override void AssignLoad()
        {
            assingloadtoshell(Loads);
        }

        /// <summary>
        /// Plane of the surface, through its first three outline points.
        /// </summary>
        public PlaneD BestFitPlane => new PlaneD(BoundPoints[0], BoundPoints[1], BoundPoints[2]);

        /// <summary>
        /// Unit vector across the frame, in the surface plane and towards the inside of the surface.
        /// </summary>
        private Vector3d interiorface(FrameGroup frame)
        {
            var start = frame.FirstElement.Nodes[0].Position;
            var along = (frame.FirstElement.Nodes[1].Position - start).Normalize();
            var tocenter = CalculateCenter() - start;
            return (tocenter - along * tocenter.Dot(along)).Normalize();
        }

        /// <summary>
        /// Projection of the point on the row: their dot product, as a one-item array.
        /// </summary>
        private static double[] projectionX(double[] row, double[] point)
        {
            return new[] { row.Zip(point, (a, b) => a * b).Sum() };
        }
    }

    /// <summary>
    /// Gives frame groups the loads of a surface.
    /// </summary>
    public static class SurfaceFrameLoads
    {
        /// <summary>
        /// Adds every load to every frame group.
        /// </summary>
        public static void AssignLateralLoadToWheel(this FrameGroup[] frames, Load[] loads)
        {
            foreach (var frame in frames)
                frame.AddLoad(loads);
        }
    }
}
