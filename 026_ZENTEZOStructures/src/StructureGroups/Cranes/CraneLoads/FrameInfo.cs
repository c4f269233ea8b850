using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Cranes.CraneLoads
{
  
    internal class FrameInfo
    {
        public double Length;
        internal Frame Frame;
        public bool IsTers;

        public FrameInfo(Frame frame, Vector3d direction)
        {
        }

        private void Evaluate(Vector3d direction)
        {

        }

        internal Vector3d[] GetEndPoints()
        {
            return null;
        }
    }

  
}
