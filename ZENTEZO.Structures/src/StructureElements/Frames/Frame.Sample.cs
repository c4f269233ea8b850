using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.CopyOperations;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    // Members the connections' sample frames (their editors' previews) are set up with.
    public partial class Frame
    {
        /// <summary>
        /// The axes the member's points are given in (a sample's: its connection's), and the turn
        /// of its section at its start and at its end about them.
        /// </summary>
        public SpatialBasis CoordinateSystem { get; set; } = SpatialBasis.global;

        public Euler StartEulerAngles { get; set; }

        public Euler EndEulerAngles { get; set; }

        /// <summary>
        /// A copy of the member for the copy operation (none: a member-by-member copy).
        /// </summary>
        public object Clone(CopyData data)
        {
            return data == null ? Clone() : CreateCopy(data);
        }
    }
}

namespace ZENTEZO.Structures.CloningAndCopying
{
    /// <summary>
    /// Copies of the objects a connection's sample is made of.
    /// </summary>
    public static class CloningAndCopyingBase
    {
        /// <summary>
        /// A member-by-member copy of the object (one that can be cloned), else the object itself
        /// (a value).
        /// </summary>
        public static object GetClonedObject(object source)
        {
            return source is System.ICloneable cloneable ? cloneable.Clone() : source;
        }
    }
}
