namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    using System.Collections.Generic;
    using ZENTEZO.Structures.Connections.ConnectionParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
    using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

    public partial class BoltPlatePlate : BoltLinear
    {
        public BoltPlatePlate()
        {
        }

        public BoltPlatePlate(params PartPlate[] plates)
        {
            Plates = plates;
        }

        /// <summary>
        /// Only the first two plates are reported, however many were passed.
        /// </summary>
        public override Part[] ConnectedPart =>
            new Part[2]
            {
                Plates.itemexist(0) ? Plates[0] : null,
                Plates.itemexist(1) ? Plates[1] : null
            };

        /// <summary>
        /// No frames take part, so this is null rather than an empty array.
        /// </summary>
        public override StructureElements.StructureElement[] ConnectedStructureElement => null;

        public PartPlate[] Plates { get; set; } = new PartPlate[2];

        protected override void createwbolts()
        {
            var lst = new List<BoltLinear>();
            // Laid on the first plate with an outline (a bottom plate between two haunches has none).
            var first = System.Linq.Enumerable.FirstOrDefault(Plates, x => x?._plateprofile != null) ?? System.Linq.Enumerable.FirstOrDefault(Plates, x => x != null);
            if (first != null && first.AttachedBolts.Count == 0)
                laybolts(first);

            for (var i = 0; i < Plates.Length; i++)
            {
                if (Plates[i] != null)
                {
                    Plates[i].SetBasePoint();
                    lst.AddRange(Plates[i].AttachedBolts);
                    // Each plate's list is emptied after its bolts are taken, so a later run finds
                    // none there.
                    Plates[i].AttachedBolts.Clear();
                }
            }

            if (lst.Count > 0 || AllBolts == null)
                AllBolts = lst;
        }

        /// <summary>
        /// Lays the bolts through all the plates on the first one (LayBoltsOnPlate), their grip
        /// the plates' thicknesses.
        /// </summary>
        void laybolts(PartPlate plate)
        {
            LayBoltsOnPlate(plate, System.Linq.Enumerable.Sum(Plates, x => x?.Thickness ?? 0), EdgeDistance);
        }

        public override ConnectionElement CreateCopy()
        {
            // The copy shares the Plates array with this instance, and takes its place and size.
            var copy = new BoltPlatePlate(Plates) { Matrix = Matrix, Point = Point, Direction1 = Direction1, Direction2 = Direction2 };
            copy.SetDimension(Length, BoltDiameter);
            return copy;
        }
    }
}
