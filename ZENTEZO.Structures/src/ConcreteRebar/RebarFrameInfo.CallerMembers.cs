using ZENTEZO.Graphics;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;

namespace ZENTEZO.Structures.ConcreteRebar
{
    // Values the concrete infos set on a bar layer under these names.
    public partial class RebarFrameInfo
    {
        public RebarFrameInfo()
        {
        }

        /// <summary>
        /// The reinforcement the layer belongs to.
        /// </summary>
        public ConcreteInfoBase OwnerConcreteCore { get; set; }

        /// <summary>
        /// Distances from the top and bottom faces to the layer's bars.
        /// </summary>
        public float TopAdvance { get; set; }

        public float BottomAdvance { get; set; }

        /// <summary>
        /// The direction the layer's bars run in.
        /// </summary>
        public Vector3d Direction { get; set; }
    }
}
