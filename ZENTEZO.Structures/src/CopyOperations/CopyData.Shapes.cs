using System.Collections.Generic;
using ZENTEZO.Structures.Shapes;

namespace ZENTEZO.Structures.CopyOperations
{
    // What ShapeBase's copy and move (ShapeBase.cs) call on the copy data.
    public partial class CopyData
    {
        readonly Dictionary<object, ICopyObject> copies = new Dictionary<object, ICopyObject>();

        /// <summary>
        /// The copy made of the object in this copy, or null.
        /// </summary>
        public ICopyObject GetCopy(object source) => copies.TryGetValue(source, out var copy) ? copy : null;

        public void AddCopy(object source, ICopyObject copy) => copies[source] = copy;

        /// <summary>
        /// Moves the shape point by the copy's transformation.
        /// </summary>
        public void MovePoint(ShapePoint point)
        {
            point.Position = MovePoint(point.Position);
        }
    }
}
