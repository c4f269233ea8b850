namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    using System.Collections.Generic;
    using ZENTEZO.Structures.Connections.ConnectionParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
    using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
    using ZENTEZO.Structures.StructureElements.Frames;

    /// <summary>
    /// Çerçeveye itilmiş ek levha kullanarak
    /// parça birleşiminde kullanılan bağlpnan
    /// </summary>
    public partial class BoltFrameSplicePlate : BoltLinear
    {
        public BoltFrameSplicePlate()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frame">Çerçevenin referans alınmasını sağlar</param>
        /// <param name="eklevhası1">Cıvatapaftarının bağlanacağı part</param>
        /// <param name="eklevhası2">Cıvataparlarının bağlanacağı diğer yönün parçası</param>
        public BoltFrameSplicePlate(
            Frame frame,
            SplicePlate eklevhası1,
            SplicePlate eklevhası2 = null)
        {
            Frame = frame;
            this.eklevhası1 = eklevhası1;
            this.eklevhası2 = eklevhası2;
        }

        /// <summary>
        /// Çerçeveyi referans alır
        /// </summary>
        public Frame Frame { get; set; }

        /// <summary>
        /// Birinci eklevhayı referans alır
        /// </summary>
        public SplicePlate eklevhası1 { get; set; }

        /// <summary>
        /// İkinci eklevhayı referans alır
        /// </summary>
        public SplicePlate eklevhası2 { get; set; }

        /// <summary>
        /// Etkilediği hazır eleman listesi
        /// </summary>
        public override Part[] ConnectedPart =>
            new Part[]
            {
                eklevhası1,
                eklevhası2
            };

        /// <summary>
        /// Etkilediği çerçeve elemanı listesi
        /// </summary>
        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[]
            {
                Frame,
            };

        /// <summary>
        /// lst takes the bolts LayBolts lays on the first laid plate (through both); resetlevha
        /// gives them the group's size.
        /// </summary>
        protected override void createwbolts()
        {
            var lst = new List<BoltLinear>();

            // Either splice plate may be null. Each plate that is present is handled on its own.
            if (eklevhası1 != null)
            {
                eklevhası1.SetBasePoint();
                // Same order as for shear plates: base point on the original first, then a copy
                // without bolt groups gets its own base point.
                var cr = eklevhası1.CreateCopy();
                cr.BoltGroups.Clear();
                cr.SetBasePoint();
                // BolttPoints must hold at least one entry after SetBasePoint.
                var btu = eklevhası1.BolttPoints[0];
                // The first bolt point mirrored through the origin in plan; e.g. (30, -50) becomes
                // (-30, 50). The bolts are laid out by LayBolts.
                btu.X = -btu.X;
                btu.Y = -btu.Y;
                LayBolts(eklevhası1, lst);
                resetlevha(lst);
            }

            if (eklevhası2 != null)
            {
                // The second plate goes through the same steps, and its bolts are gathered into
                // the same list.
                eklevhası2.SetBasePoint();
                var cr = eklevhası2.CreateCopy();
                cr.BoltGroups.Clear();
                cr.SetBasePoint();
                var btu = eklevhası2.BolttPoints[0];
                btu.X = -btu.X;
                btu.Y = -btu.Y;
                LayBolts(eklevhası2, lst);
                resetlevha(lst);
            }

            AllBolts = lst;
        }

        /// <summary>
        /// Kopyasını Oluşturur
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            return new BoltFrameSplicePlate { Matrix = Matrix, Frame = Frame, eklevhası1 = eklevhası1, eklevhası2 = eklevhası2, Point = Point, Direction1 = Direction1, Direction2 = Direction2 };
        }
    }
}
