using ZENTEZO.Structures.Models;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    // Members of Part that the quantity take-off uses.
    public abstract partial class Part
    {
        /// <summary>
        /// The part's model (GetModel).
        /// </summary>
        public Model Model => GetModel();
    }
}
