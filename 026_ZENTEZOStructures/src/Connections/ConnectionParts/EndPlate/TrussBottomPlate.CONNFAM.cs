using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    // Members the truss top connections use on their bottom plates.
    public partial class TrussBottomPlate
    {
        /// <summary>
        /// The frames the plate carries (the brace plates' members); the first one directs it.
        /// </summary>
        public Frame[] Frames { get; private set; } = new Frame[0];

        public void SetFrame(Frame[] frames)
        {
            Frames = frames ?? new Frame[0];
            DirFrame = Frames.FirstOrDefault();
        }

        /// <summary>
        /// Stress the plate carries (its share of the pin force over the member's section area).
        /// </summary>
        public float DesignStress { get; set; }

        /// <summary>
        /// Sets the stress the plate carries; with update, the plate is made again for it.
        /// </summary>
        public void Reset(bool update, float stress)
        {
            DesignStress = stress;
            if (update)
                Update();
        }

        /// <summary>
        /// Distance of the plate from the column axis.
        /// </summary>
        public float DistanceFromColumn { get; set; }
    }
}
