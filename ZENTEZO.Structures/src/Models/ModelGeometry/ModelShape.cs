using System.Runtime.CompilerServices;
using Vector3 = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Models.ModelGeometry
{
    /// <summary>
    /// Every shape must implement both Distance overloads. The out form also returns a point.
    /// </summary>
    public abstract class ModelShape
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ModelShape()
        {

        }

        public abstract double Distance(Vector3 point);

        public abstract double Distance(Vector3 point, out Vector3 intersectpoint);

        /// <summary>
        /// The shape's measure: the area a polygon shape encloses; a point or a line has none.
        /// </summary>
        public virtual double Month => 0;

        /// <summary>
        /// The addresses (structure, member, element) the shape may be named by, and the one it is
        /// named by.
        /// </summary>
        public System.Collections.Generic.List<(ModelShapeAddres, ModelShapeAddres, ModelShapeAddres)> SettedAdresses { get; } = new System.Collections.Generic.List<(ModelShapeAddres, ModelShapeAddres, ModelShapeAddres)>();

        public (ModelShapeAddres, ModelShapeAddres, ModelShapeAddres) Addres { get; private set; }

        public void SetAddres(ModelShapeAddres structure, ModelShapeAddres member, ModelShapeAddres element) => Addres = (structure, member, element);

        /// <summary>
        /// What the shape is named (a member's name) and the value it carries (a path's length).
        /// </summary>
        public string descripton;

        public double value1;

        public ModelShapeVariables variables;

        /// <summary>
        /// The shape of a profile carried along a path (conveyor): the line through the path's
        /// points, holding the profile as its real shape, with the pieces it is made of, its key
        /// points and its axes.
        /// </summary>
        public static ModelShape Create(ModelLineShape profile, Vector3[] conveyor, StructureElements.Frames.Frame[] references, Vector3[] keypoints, Graphics.MatrixDG align)
        {
            return new ModelLineShape(conveyor) { variables = new ModelShapeVariables { realshape = profile, references = references, keypoints = keypoints, align = align } };
        }
    }

    public class ModelShapeVariables
    {
        public ModelLineShape realshape;

        public StructureElements.Frames.Frame[] references;

        public Vector3[] keypoints;

        public Graphics.MatrixDG align;
    }
}
