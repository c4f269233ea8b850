/*
 * Acts as a general bolt connector over any models. ConnectedPart and ConnectedStructureElement
 * sort BoltParts into parts and frames, and createwbolts gathers the bolts already attached to
 * every plate among them.
 */
namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    using System.Collections.Generic;
    using ZENTEZO.Structures.Connections.ConnectionParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
    using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
    using ZENTEZO.Structures.Models;
    using ZENTEZO.Structures.StructureElements.Frames;

    public class BoltLinearGeneral : BoltLinear
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public BoltLinearGeneral()
        {
        }

        /// <summary>
        /// Constructer
        /// </summary>
        public BoltLinearGeneral(params IContainModel[] boltparts)
        {
            // An array passed directly to a params parameter is stored as it is, not copied.
            BoltParts = boltparts;
        }

        public override bool AvaibleForUserConnection()
        {
            return true;
        }

        public override string MenuGroupString()
        {
            return null;
        }

        /// <summary>
        /// The default array has two empty slots, so both reports below list two nulls until parts
        /// are set.
        /// </summary>
        public IContainModel[] BoltParts { get; set; } = new IContainModel[2];

        /// <summary>
        /// Each of the first two entries is reported only if it is a Part, and as null otherwise;
        /// entries after the second are not reported.
        /// </summary>
        public override Part[] ConnectedPart
            => new Part[]
            {
                BoltParts.itemexist(0) ?
                            BoltParts[0] is Part ? (Part)BoltParts[0] : null : null ,
                BoltParts.itemexist(1) ? BoltParts[1] is Part  ? (Part)BoltParts[1] : null : null
            };

        public override StructureElements.StructureElement[] ConnectedStructureElement
            => new StructureElements.StructureElement[]
            {
                BoltParts.itemexist(0) ? BoltParts[0] is Frame ? (Frame)BoltParts[0] : null : null ,
                BoltParts.itemexist(1) ? BoltParts[1] is Frame ? (Frame)BoltParts[1] : null : null
            };

        /// <summary>
        /// Bolts are left attached to their plates, and entries that are not plates, including
        /// nulls, are skipped. A null BoltParts array throws when its Length is read.
        /// </summary>
        protected override void createwbolts()
        {
            var lst = new List<BoltLinear>();

            for (var i = 0; i < BoltParts.Length; i++)
            {
                if (BoltParts[i] is PartPlate p)
                {
                    p.SetBasePoint();
                    lst.AddRange(p.AttachedBolts);
                }
            }

            AllBolts = lst;
        }

        public override ConnectionElement CreateCopy()
        {
            // The copy is given the same BoltParts array, so a change to an entry shows in both
            // instances.
            return new BoltLinearGeneral(BoltParts)
            {
            };
        }
    }
}
