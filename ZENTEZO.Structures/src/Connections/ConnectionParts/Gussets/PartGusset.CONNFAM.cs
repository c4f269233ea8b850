using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Members the connection families use on their gussets.
    public abstract partial class PartGusset
    {
        /// <summary>
        /// Side of the column the gusset docks to.
        /// </summary>
        public GussetDock GussetDock { get; set; }

        /// <summary>
        /// Docks the gusset to the given side and makes it again.
        /// </summary>
        public void Set(GussetDock dock)
        {
            GussetDock = dock;
            Update();
        }
    }
}
