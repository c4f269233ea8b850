/*
 * Gives each named truss part a constructor that passes its name and owning truss to
 * GeneralTrussPart, which stores them as Name and OwnerTruss.
 */
namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    // The named parts a truss makes for itself (new TrussPartDikme("Dikme", this), ...).
    public partial class TrussPartDikme
    {
        public TrussPartDikme(string name, StructureGroup truss) : base(name, truss) { }
    }

    public partial class TrussPartEgik
    {
        public TrussPartEgik(string name, StructureGroup truss) : base(name, truss) { }
    }

    public partial class TrussPartZigZag
    {
        public TrussPartZigZag(string name, StructureGroup truss) : base(name, truss) { }
    }

    public partial class TrussPartCapraz
    {
        /// <summary>
        /// Truss has a Capraz part of this type, while TrusGeneralChord2 creates none.
        /// </summary>
        public TrussPartCapraz(string name, StructureGroup truss) : base(name, truss) { }
    }
}
