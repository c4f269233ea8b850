using System.Linq;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.CopyOperations
{
    // The copy's transformation and move data under the names its callers use.
    public partial class CopyData
    {
        /// <summary>
        /// A copy moved by the vector (x, y, z).
        /// </summary>
        public CopyData(double x, double y, double z) : this()
        {
            OffsetVector = new Vector3d(x, y, z);
        }

        /// <summary>
        /// The copy's transformation (Transform).
        /// </summary>
        public MatrixDG Matrix => Transform;

        public MatrixDG t => Transform;

        /// <summary>
        /// The copy's move vector (OffsetVector).
        /// </summary>
        public Vector3d Translation => OffsetVector;

        public Vector3d Direction => OffsetVector;

        /// <summary>
        /// A point as the copy moves it.
        /// </summary>
        public Vector3d MovePoint(Vector3d point)
        {
            return TransformVector(point);
        }

        /// <summary>
        /// A wire on the wire's corners as the copy moves them.
        /// </summary>
        public StructureElements.SurfaceElements.Wire MoveWire(StructureElements.SurfaceElements.Wire wire) => new StructureElements.SurfaceElements.Wire(wire.GetPoints().Select(MovePoint).ToArray());

        /// <summary>
        /// Rotation of the copy: the point it turns about, the angle and the axis.
        /// </summary>
        public Vector3d refpoint { get; set; }

        public double rotangle { get; set; }

        public Vector3d rotaxis { get; set; }

        /// <summary>
        /// The points the move goes from and to.
        /// </summary>
        public Vector3d From { get; set; }

        public Vector3d To { get; set; }

        public Vector3d MoveStartPoint => From;

        public Vector3d MoveEndPoint => To;
    
        /// <summary>
        /// The object copied and the copy made of it.
        /// </summary>
        public object MainObject { get; set; }

        public object NewObject { get; set; }

        /// <summary>
        /// The copy's transformation, in the coordinates of the work plane (Work).
        /// </summary>
        public MatrixDG? TranformationMatrix => Transform;

        /// <summary>
        /// The work plane the copy is made in (the global XY plane unless set).
        /// </summary>
        public WorkPlane Work { get; set; } = new WorkPlane();
    }
}
