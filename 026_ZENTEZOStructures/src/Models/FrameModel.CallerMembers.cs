using ZENTEZO.Graphics;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.Models
{
    // Values the callers of FrameModel set and read under these names.
    public partial class FrameModel
    {
        public Solid Solidframe { get; set; }

        /// <summary>
        /// The model's place in the world: a frame's model is built in world coordinates (its
        /// nodes and axes are the frame's own), as a plate's is (PartPlate.GlobalTransform).
        /// </summary>
        public MatrixDG GlobalMatrix => MatrixDG.CreateTranslateMatrix(Vector3d.Zero);

        public NodeSt StartNode => Frame.StartNode;

        public NodeSt EndNode => Frame.EndNode;

        public double Length => Frame.Length;

        /// <summary>
        /// The member's axes: XAxis along it from its start, YAxis and ZAxis its section's axes.
        /// </summary>
        public (Vector3d XAxis, Vector3d YAxis, Vector3d ZAxis) UcsOrtToYAxis => (Frame.DirectionX.Normalize(), Frame.DirectionY.Normalize(), Frame.DirectionZ.Normalize());

        ConnectionSurface[] getendboundingplane() => GetBoundingPlanes();

        /// <summary>
        /// The closed bounding outline of the section at the member's start and end
        /// (BoundingSectionModel's).
        /// </summary>
        public Vector2d[] StartBoundingP2D { get; set; }

        public Vector2d[] EndBoundingP2D { get; set; }

        public FrameBoundingSectionModel BoundingSectionModel => new FrameBoundingSectionModel(Frame);

        /// <summary>
        /// A section point (x along DirectionY, y along DirectionZ, as the member's solid draws its
        /// section) placed at the member's extended start or end.
        /// </summary>
        MatrixDG StartSectionMatrix => SectionMatrix(GetStartGraphicPoint());

        MatrixDG EndSectionMatrix => SectionMatrix(GetEndGraphicPoint());

        MatrixDG SectionMatrix(Vector3d origin) => new MatrixDG { row0 = new Vector4d(UcsOrtToYAxis.YAxis, 0), row1 = new Vector4d(UcsOrtToYAxis.ZAxis, 0), row2 = new Vector4d(UcsOrtToYAxis.XAxis, 0), row3 = new Vector4d(origin, 1) };
    }
}
