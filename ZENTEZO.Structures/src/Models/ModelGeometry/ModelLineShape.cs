using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using Vector3 = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Models.ModelGeometry
{
    public class ModelLineShape : ModelShape
    {
        /// <summary>
        /// Because of params, callers can list the points inline or pass an array. A call with no
        /// points arrives as an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelLineShape(params Vector3[] p)
        {
            Points = p;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Distance(Vector3 point)
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Distance(Vector3 point, out Vector3 intersectpoint)
        {
            intersectpoint = default;
            return default;

        }

        public Vector3[] Points { get; }

        /// <summary>
        /// The curve the line follows between its points (a curved member's arc), in its own axes;
        /// Placement puts it in the world.
        /// </summary>
        public ZENTEZO.SolidL.Curves.Curves3dBase Curve { get; set; }

        public MatrixDG Placement { get; set; } = MatrixDG.CreateTranslateMatrix(Vector3.Zero);

        /// <summary>
        /// The member the line is the axis of.
        /// </summary>
        public StructureElements.Frames.Frame Source { get; set; }

        /// <summary>
        /// This line with its curve, put at placement and moved by offset; the structure it is
        /// put in keeps its units, so the points are taken as they are.
        /// </summary>
        public ModelLineShape GetThisShapeObj(MatrixDG placement, Vector3 offset, Structure structure)
        {
            placement.row3 = new Vector4d(placement.row3.x + offset.X, placement.row3.y + offset.Y, placement.row3.z + offset.Z, 1);
            return new ModelLineShape(Points) { Curve = Curve, Placement = placement, Source = Source, descripton = descripton, value1 = value1 };
        }
    }
}
