using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// The resultant of the loads gathered at a node: a force and a moment about the node.
    /// </summary>
    public class ResultantLoadForce
    {
        public Vector3d Force;

        public Vector3d Moment;
    }
}
