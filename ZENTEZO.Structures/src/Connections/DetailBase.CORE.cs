using System.Collections.Generic;

namespace ZENTEZO.Structures.Connections
{
    // Members of DetailBase that the model and its elements use.
    public partial class DetailBase
    {
        /// <summary>
        /// The connections this detail is listed in as a sub-detail.
        /// </summary>
        public List<DetailBase> DetailConnections { get; } = new List<DetailBase>();

        /// <summary>
        /// Takes the detail out of its structure's connections (an element being deleted deletes
        /// its details).
        /// </summary>
        public virtual void Delete()
        {
            Structure?.Connections.Remove(this);
        }
    }
}
