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
    }
}
