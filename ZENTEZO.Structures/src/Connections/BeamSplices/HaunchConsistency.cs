/*
 * Gives the haunch bottom plate connection a fixed set of named slots, each a wrapper whose Ref
 * holds one part block or one bolt group. The slots are made with the record and never replaced,
 * so only their Ref values change.
 */
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.Connectors;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// The haunch connections' record of the object each of their named parts and bolt groups
    /// holds (Consistency.X.Ref): set when SetDefaults makes them.
    /// </summary>
    public class HaunchConsistency
    {
        /// <summary>
        /// A wrapper lets callers keep hold of a slot and later swap the object in it; Ref stays
        /// null until it is assigned.
        /// </summary>
        public class Entry<T>
        {
            public T Ref { get; set; }
        }

        /// <summary>
        /// Numbered names (1 and 2) are separate slots. The part slots hold PartBlockReference
        /// blocks and the bolt slots below hold Connector groups.
        /// </summary>
        public Entry<PartBlockReference> GussetTriangle1 { get; } = new Entry<PartBlockReference>();
        public Entry<PartBlockReference> GussetTriangle2 { get; } = new Entry<PartBlockReference>();
        public Entry<PartBlockReference> GussetTriangleBottomPlate1 { get; } = new Entry<PartBlockReference>();
        public Entry<PartBlockReference> GussetTriangleBottomPlate2 { get; } = new Entry<PartBlockReference>();
        public Entry<PartBlockReference> EndPlate1 { get; } = new Entry<PartBlockReference>();
        public Entry<PartBlockReference> EndPlate2 { get; } = new Entry<PartBlockReference>();
        public Entry<Connector> BoltBottomPlate1 { get; } = new Entry<Connector>();
        public Entry<Connector> BoltBottomPlate2 { get; } = new Entry<Connector>();
        public Entry<Connector> BoltTop { get; } = new Entry<Connector>();
        public Entry<Connector> BoltBottom { get; } = new Entry<Connector>();
    }

    public partial class BeamHaunchBottomPlate
    {
        /// <summary>
        /// Made once for each connection object and never reassigned, so each connection keeps its
        /// own slots.
        /// </summary>
        protected HaunchConsistency Consistency { get; } = new HaunchConsistency();
    }
}
