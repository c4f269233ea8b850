using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Constraints
{
    public partial class Diaphragm
    {
        /// <summary>
        /// Plane of the diaphragm through its first three nodes; with fewer nodes there is no plane.
        /// </summary>
        private void calculateplane()
        {
            if (Nodes == null || Nodes.Length < 3) return;
            Plane = new PlaneD(Nodes[0].Position, Nodes[1].Position, Nodes[2].Position);
        }
    }
}
