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
    }
}
