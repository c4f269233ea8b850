using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Structures.Connections.Foundations
{
    // Values the callers of ConnectionCFCircleBase set and read under these names.
    public partial class ConnectionCFCircleBase
    {
        /// <summary>
        /// The gussets around the column; a field, as the base is built by filling it as an out
        /// value.
        /// </summary>
        public PartGussetRectangleForPipe[] GussetPlates;

        public ConctraintFeedBack feedback { get; set; }

        /// <summary>
        /// The connection's elements and its gussets (the field's, made by SetPartsInner).
        /// </summary>
        public override ConnectionElement[] GetPropertyElements()
        {
            return base.GetPropertyElements().Concat((GussetPlates ?? new PartGussetRectangleForPipe[0]).Where(x => x != null)).ToArray();
        }
    }
}
