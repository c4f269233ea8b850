/*
 * Takes the bolts already attached to a frame end plate and rebuilds them as copies of this
 * instance. Each copy gets the plate's matrix, one shared point, and directions from the frame's
 * axis. createwbolts takes the bolts from Plate1, or from Plate2 when Plate1 is null. It then
 * empties that plate's AttachedBolts and replaces AllBolts with the new list. Dock decides which
 * plate, if any, is assigned to each new bolt's Plate.
 */
namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using ZENTEZO.Structures.Connections.ConnectionParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
    using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
    using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
    using ZENTEZO.Structures.StructureElements.Frames;

    /// <summary>
    /// Çerçevenin alt-üst uçlarında bağlantı oluşturan essiz Dock pafta tipi
    /// </summary>
    public partial class BoltFrameEndPlateDock : BoltLinear
    {
        /// <summary>
        /// Çerçeveye bağlanacak birleşim parçaları
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Frame Frame { get; set; }

        /// <summary>
        /// cıvataların bağlancağı paftanın tarafı
        /// </summary>
        public PartPlateFrameEndRectangle Plate1 { get; set; }

        /// <summary>
        /// cıvataların bağlancağı paftanın tarafı karşı yönü
        /// </summary>
        public PartPlateFrameEndRectangle Plate2 { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BoltFrameEndPlateDock()
        {
            // Only the parameterless constructor turns CanRotateWithPart off; the other
            // constructor does not set it.
            CanRotateWithPart = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public BoltFrameEndPlateDock(
            Frame frame,
            DockMode dockmode,
            PartPlateFrameEndRectangle plate1,
            PartPlateFrameEndRectangle plate2 = null)
        {
            // Frame must be set before createwbolts runs, because that method reads its FrameType
            // without a null check.
            Frame = frame;
            Dock = dockmode;
            Plate1 = plate1;
            Plate2 = plate2;
        }

        /// <summary>
        /// cıvata çerçeveye Dock tipi pafta üzerinden mi bağlanır
        /// </summary>
        public DockMode Dock { get; set; }

        /// <summary>
        /// bağlantı tarafınddan etkiyen parçalar bolumu
        /// </summary>
        public override Part[] ConnectedPart =>
            new Part[]
            {
                Plate1,
                Plate2
            };

        /// <summary>
        /// bağlantı tarafınddan etkilenen cisimler bolumu
        /// </summary>
        public override StructureElements.StructureElement[] ConnectedStructureElement => new StructureElements.StructureElement[]
            {
                Frame,
            };

        /// <summary>
        /// The plate is welded to Frame's end, so the bolts go through the plate and, without a
        /// second plate, the member it bears on: the connection's other members.
        /// </summary>
        public override StructureElements.StructureElement[] HoledStructureElements => Plate2 != null || ParentConnection == null ? new StructureElements.StructureElement[0]
            : ParentConnection.ConnectionStructureElements.Where(e => e != Frame).ToArray();

        /// <summary>
        /// Çerçeveye pafta üzerinden bağlanan cıvata oluşturucuyu çalıştırır
        /// </summary>
        protected override void createwbolts()
        {
            // With no plate there is nothing to take bolts from, so the method returns and
            // AllBolts is left unchanged.
            if (Plate1 is null && Plate2 is null)
                return;

            var lst = new List<BoltLinear>();
            xbim.Geometry.Abstractions.IfcDirection boltdir = null;
            var vect = new System.Numerics.Vector3();

            // Beams use the axis turned a quarter turn in plan, for example (1, 0, 0) gives (0, 1,
            // 0). Columns and braces use (0, 1, 0). Any other frame type leaves boltdir null and
            // vect at zero.
            if (Frame.FrameType == StructureElements.DataStructure.FrameTypes.Beam)
            {
                boltdir = Frame.AxisDirection;
                vect.X = -(float)boltdir.Y;
                vect.Y = (float)boltdir.X;
                vect = System.Numerics.Vector3.Normalize(vect);
            }
            else if (

                Frame.FrameType == StructureElements.DataStructure.FrameTypes.Column ||
                Frame.FrameType == StructureElements.DataStructure.FrameTypes.Brace)
            {
                boltdir = Frame.AxisDirection;
                vect.X = 0;
                vect.Y = 1;
            }

            // AllBolts is emptied so that it holds only the bolts taken from the plate for the
            // loop below.
            AllBolts.Clear();

            var point = default(ZENTEZO.Graphics.Vector3d);

            // Only one plate is read: Plate1 when it is set, and Plate2 otherwise.
            if (Plate1 != null)
            {
                Plate1.SetBasePoint();
                AllBolts.AddRange(Plate1.AttachedBolts);
                // BolttPoints[0] is read, so the plate needs at least one bolt point after
                // SetBasePoint. Every rebuilt bolt gets this one point.
                point = Plate1.BolttPoints[0];
                // The plate's list is emptied after its bolts are copied into AllBolts, so the
                // bolts move from the plate to this connector.
                Plate1.AttachedBolts.Clear();
            }
            else if (Plate2 != null)
            {
                Plate2.SetBasePoint();
                AllBolts.AddRange(Plate2.AttachedBolts);
                point = Plate2.BolttPoints[0];
                Plate2.AttachedBolts.Clear();
            }

            foreach (var bt in AllBolts)
            {
                // Each taken bolt lends its size, washer options and slot lengths to this instance
                // before the copy is made. Matrix comes from whichever plate is set.
                Matrix = (Plate1 ?? Plate2).Matrix;
                SetDimension(bt.BoltLength, bt.BoltDiameter);
                Point = point;
                Direction1 = boltdir;
                Direction2 = new xbim.Geometry.Abstractions.IfcDirection(vect.X, vect.Y, 0);
                NutWasherOption = bt.NutWasherOption.CreateCopy();
                SlotOption.SlotDistance1 = bt.SlotOption.SlotDistance1;
                SlotOption.SlotDistance2 = bt.SlotOption.SlotDistance2;
                IsScaleBolt = false;
                // The copy made by CreateCopy carries only Matrix, Frame and Plate1.
                lst.Add((BoltLinear)CreateCopy());
            }

            // Under assigns Plate1 to each new bolt, and Upper assigns Plate2, each only when that
            // plate is set. Any other case leaves Plate unassigned by this method.
            if (Dock == DockMode.Under && Plate1 != null)
                foreach (var lo in lst)
                    lo.Plate = Plate1;
            else if (Dock == DockMode.Upper && Plate2 != null)
                foreach (var lo in lst)
                    lo.Plate = Plate2;

            AllBolts = lst;
        }

        /// <summary>
        /// Bağlantı kopyası oluşturur
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            return new BoltFrameEndPlateDock { Matrix = Matrix, Frame = Frame, Plate1 = Plate1, };
        }

        /// <summary>
        /// iç Güncelleme Çalıştırır.
        /// </summary>
        protected override void UpdateInner()
        {
        }

        /// <summary>
        /// Bağlantı sınır kutusunu oluşturur
        /// </summary>
        private void setbound()
        {
            if (Plate1 is null && Plate2 is null)
                return;
        }

        /// <summary>
        /// Boyut deperlerini parçanın boyutlarına göre otomatik atar.
        /// </summary>
        internal override void SetPartAutoSize()
        {
        }


        /// <summary>
        /// Both arguments are ignored; the bound is built from this instance alone.
        /// </summary>
        public override LinearPatternBound GetBound(bool findedgedistances, bool useroundingcorner)
        {
            return new LinearPatternBound(this);
        }

        /// <summary>
        /// Returns half the section height for a column and half the width for a beam; for example,
        /// a column height of 300 gives 150. A null frame or any other frame type gives 0.
        /// </summary>
        private float gettf()
        {
            if (Frame is null)
                return 0;

            if (Frame.FrameType == StructureElements.DataStructure.FrameTypes.Column)
                return Frame.SectionProperties.Height / 2;
            else if (Frame.FrameType == StructureElements.DataStructure.FrameTypes.Beam)
                return Frame.SectionProperties.Width / 2;
            else
                return 0;
        }
    }
}
