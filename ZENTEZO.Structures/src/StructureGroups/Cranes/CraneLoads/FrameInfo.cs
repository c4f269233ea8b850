using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Cranes.CraneLoads
{
  
    internal class FrameInfo
    {
        public double Length;
        internal Frame Frame;
        public bool IsTers;

        /// <summary>
        /// A runway frame as the crane meets it running along direction: IsTers when the frame
        /// points against it.
        /// </summary>
        public FrameInfo(Frame frame, Vector3d direction)
        {
            Frame = frame;
            Evaluate(direction);
        }

        private void Evaluate(Vector3d direction)
        {
            Length = Frame.Length;
            IsTers = (Frame.EndPoint - Frame.StartPoint).Dot(direction) < 0;
        }

        /// <summary>
        /// The frame's ends in the crane's running order.
        /// </summary>
        internal Vector3d[] GetEndPoints()
        {
            return IsTers ? new[] { Frame.EndPoint, Frame.StartPoint } : new[] { Frame.StartPoint, Frame.EndPoint };
        }
    }

  
}
