namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    public abstract partial class LoadCase
    {
        /// <summary>
        /// Rows of the node's degrees of freedom in the global system of the case.
        /// </summary>
        public int[] GetDofIndex(NodeFE node, bool usestagedanalysis = true)
        {
            return node.index;
        }
    }
}
