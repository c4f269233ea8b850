/*
 * Builds the bolts of an end plate at a frame's end by using this instance as a template.
 * createwbolts picks a layout from IsAlingBoltFrame and the frame type, and asks the frame's
 * section for a set of points. For each point it sets this instance's size, place, directions,
 * washers and slots, then adds the result of CreateCopy to a list. That list finally replaces
 * AllBolts. Frame must be set before createwbolts runs. Plate1 and Plate2 are not read while
 * laying bolts; they feed ConnectedPart, HoledStructureElements and, for Plate1, the copy.
 */
namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using ZENTEZO.Structures.Connections.ConnectionParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
    using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
    using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
    using ZENTEZO.Structures.StructureElements.Frames;

    /// <summary>
    /// Çerçevenin alt-üst uçlarında bağlantı oluşturan
    /// ucuz pafta tipi
    /// </summary>
    public partial class BoltFrameEndPlate : BoltLinear
    {
        /// <summary>
        /// Leaves every property at its default; CreateCopy uses this constructor and then sets the
        /// copied values through an object initializer.
        /// </summary>
        public BoltFrameEndPlate()
        {
        }

        /// <summary>
        /// Çerçeveye bağlanacak birleşim parçaları
        /// </summary>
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
        /// Constructor
        /// </summary>
        /// <param name="frame">Çerçevenin referans alınmasını sağlar</param>
        /// <param name="plate1">Cıvatapaftarının bağlanacağı part</param>
        /// <param name="plate2">Cıvataparlarının bağlanacağı diğer yönün parçası</param>
        public BoltFrameEndPlate(
            Frame frame,
            PartPlateFrameEndRectangle plate1,
            PartPlateFrameEndRectangle plate2 = null)
        {
            Frame = frame;
            Plate1 = plate1;
            Plate2 = plate2;
        }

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
        /// Cıvataları cıvata oluşturma bölgesinde toplar
        /// </summary>
        public bool IsAlingBoltFrame { get; set; } = true;

        /// <summary>
        /// Çerçeveye ucuzlu pafta üzerinden bağlanan cıvata oluşturucuyu çalıştırır
        /// </summary>
        protected override void createwbolts()
        {
            // Bolts made by the chosen branch collect here. A frame type other than Beam, Column
            // or Brace adds none, so AllBolts ends up empty.
            var lst = new List<BoltLinear>();
            xbim.Geometry.Abstractions.IfcDirection boltdir = null;
            var vect = new System.Numerics.Vector3();

            #region set general direction

            // True, the default, sizes the layout from the section's height, width and flange
            // thickness and from each bolt's grip. False uses fixed 15 and 30 offsets and, for
            // beams, a fixed 115 lookup plus a second, mirrored set of bolts.
            if (IsAlingBoltFrame)
            {
                if (Frame.FrameType == StructureElements.DataStructure.FrameTypes.Beam)
                {
                    boltdir = Frame.AxisDirection;
                    // Direction2 is the axis turned a quarter turn in plan, so (x, y) becomes (-y,
                    // x). For example, an axis along (1, 0, 0) gives (0, 1, 0), and one along (0,
                    // 1, 0) gives (-1, 0, 0); the Z part is left at 0 before normalizing.
                    vect.X = -(float)boltdir.Y;
                    vect.Y = (float)boltdir.X;
                    vect = System.Numerics.Vector3.Normalize(vect);
                    var h = Frame.SectionProperties.Height;
                    var tf = Frame.SectionProperties.WebTopFlangeThickness;
                    // The layout height is the section height less one flange thickness, with that
                    // thickness also passed as the last two arguments; for example, height 300 and
                    // flange 10 pass 290, 10 and 10.
                    var yer = Frame.SectionProperties.CreateTType(h - tf, Frame.SectionProperties.Width, tf, tf);

                    // AllBolts is emptied before the loop, and it is still replaced by lst at the
                    // end of the method.
                    AllBolts.Clear();

                    foreach (var bt in yer)
                    {
                        // The bolt is looked up in the standard length list using the grip + 25; e.g. a
                        // grip of 40 looks up 65.
                        var bltlt = BoltLibrary.GetBoltMin(Grip + 25, BoltLibrary.StandartBoltLenghtList);
                        SetDimension(bltlt.BoltLength, bltlt.BoltDiameter);

                        // This instance's properties are set for each point and then copied by
                        // CreateCopy, so after the loop this instance still holds the last point's
                        // values.
                        Matrix = Frame.Matrix;
                        Point = bt.Point;
                        Direction1 = boltdir;
                        Direction2 = new xbim.Geometry.Abstractions.IfcDirection(vect.X, vect.Y, 0);
                        NutWasherOption.BoltWasherEnable = false;
                        NutWasherOption.NutWasherEnable = false;
                        NutWasherOption.NutExtraWasherEnable = false;
                        // Both slot lengths are half the point's Distance, giving a slot that is
                        // symmetric about the bolt; for example, Distance 60 gives 30 and 30.
                        SlotOption.SlotDistance1 = bt.Distance / 2f;
                        SlotOption.SlotDistance2 = bt.Distance / 2f;
                        IsScaleBolt = false;
                        lst.Add((BoltLinear)CreateCopy());
                    }
                }
                else if (
                    Frame.FrameType == StructureElements.DataStructure.FrameTypes.Column ||
                    Frame.FrameType == StructureElements.DataStructure.FrameTypes.Brace)
                {
                    boltdir = Frame.AxisDirection;
                    vect.X = 0;
                    vect.Y = 1;
                    var yer = Frame.SectionProperties.CreateIType(Frame.SectionProperties.Height, Frame.SectionProperties.Width);

                    foreach (var bt in yer)
                    {
                        // Each point's own A value is used here instead of Grip, so bolt length
                        // can differ from point to point; for example, an A of 40 looks up 65.
                        var bltlt = BoltLibrary.GetBoltMin(bt.A + 25, BoltLibrary.StandartBoltLenghtList);

                        Matrix = Frame.Matrix;
                        SetDimension(bltlt.BoltLength, bltlt.BoltDiameter);
                        Point = bt.Point;
                        Direction1 = boltdir;
                        Direction2 = new xbim.Geometry.Abstractions.IfcDirection(vect.X, vect.Y, 0);
                        NutWasherOption.BoltWasherEnable = false;
                        NutWasherOption.NutWasherEnable = false;
                        NutWasherOption.NutExtraWasherEnable = false;
                        // The slot runs one way only: the whole Distance goes in direction 1 and
                        // none in direction 2.
                        SlotOption.SlotDistance1 = bt.Distance;
                        SlotOption.SlotDistance2 = 0;
                        IsScaleBolt = false;
                        lst.Add((BoltLinear)CreateCopy());
                    }
                }
            }
            else
            {
                if (Frame.FrameType == StructureElements.DataStructure.FrameTypes.Beam)
                {
                    boltdir = Frame.AxisDirection;
                    vect.X = -(float)boltdir.Y;
                    vect.Y = (float)boltdir.X;
                    vect = System.Numerics.Vector3.Normalize(vect);
                    var gh = Frame.SectionProperties.Height;
                    var gt = Frame.SectionProperties.Width;
                    // Fixed offsets are used whatever the flange thickness; for example, a section
                    // height of 300 passes 285, with 30 for the last two arguments.
                    var yer = Frame.SectionProperties.CreateTType(gh - 15, gt, 30, 30);

                    foreach (var bt in yer)
                    {
                        // Every bolt of this layout looks up the same fixed 115, so all of them
                        // share one length and diameter.
                        var bltlt = BoltLibrary.GetBoltMin(115, BoltLibrary.StandartBoltLenghtList);
                        Matrix = Frame.Matrix;
                        SetDimension(bltlt.BoltLength, bltlt.BoltDiameter);

                        Point = bt.Point;
                        Direction1 = boltdir;
                        Direction2 = new xbim.Geometry.Abstractions.IfcDirection(vect.X, vect.Y, 0);
                        NutWasherOption.BoltWasherEnable = false;
                        NutWasherOption.NutWasherEnable = false;
                        NutWasherOption.NutExtraWasherEnable = false;
                        // The compound assignment halves bt.Distance on the point itself, and then
                        // both slot lengths take that halved value; for example, 80 becomes 40 for
                        // each.
                        SlotOption.SlotDistance1 = bt.Distance /= 2f;
                        SlotOption.SlotDistance2 = bt.Distance;
                        IsScaleBolt = false;
                        lst.Add((BoltLinear)CreateCopy());
                    }

                    // The layout is requested again and reversed, which gives a second set of
                    // bolts in the opposite point order.
                    yer = Frame.SectionProperties.CreateTType(gh - 15, gt, 30, 30);
                    Array.Reverse(yer);

                    foreach (var bt in yer)
                    {
                        var bltlt = BoltLibrary.GetBoltMin(115, BoltLibrary.StandartBoltLenghtList);
                        Matrix = Frame.Matrix;
                        SetDimension(bltlt.BoltLength, bltlt.BoltDiameter);

                        Point = bt.Point;
                        Direction1 = boltdir;
                        // The second set flips Direction2 in Y, and in Z, which is 0 here, while X
                        // keeps its sign; for example, (0, 1, 0) becomes (0, -1, 0).
                        Direction2 = new xbim.Geometry.Abstractions.IfcDirection(vect.X, -vect.Y, -vect.Z);
                        NutWasherOption.BoltWasherEnable = false;
                        NutWasherOption.NutWasherEnable = false;
                        NutWasherOption.NutExtraWasherEnable = false;
                        SlotOption.SlotDistance1 = bt.Distance /= 2f;
                        SlotOption.SlotDistance2 = bt.Distance;
                        IsScaleBolt = false;
                        lst.Add((BoltLinear)CreateCopy());
                    }
                }
                else if (
                    Frame.FrameType == StructureElements.DataStructure.FrameTypes.Column ||
                    Frame.FrameType == StructureElements.DataStructure.FrameTypes.Brace)
                {
                    boltdir = Frame.AxisDirection;
                    vect.X = 0;
                    vect.Y = 1;
                    var gh = Frame.SectionProperties.Height;
                    var gt = Frame.SectionProperties.Width;
                    // Passes half of the height less 15, with a width of 30; for example, height
                    // 315 passes 150.
                    var yer = Frame.SectionProperties.CreateITypeWithWidth((gh - 15) / 2, 30);

                    foreach (var bt in yer)
                    {
                        // The length lookup uses 25 plus half the section width; for example,
                        // width 200 looks up 125.
                        var btlib = BoltLibrary.GetBoltMin(25 + gt / 2, BoltLibrary.StandartBoltLenghtList);
                        Matrix = Frame.Matrix;
                        SetDimension(btlib.BoltLength, btlib.BoltDiameter);

                        Point = bt.Point;
                        Direction1 = boltdir;
                        // X is 0 in this branch, so negating it leaves the direction (0, 1, 0). No
                        // slot lengths are set here, so SlotOption keeps whatever values it
                        // already holds.
                        Direction2 = new xbim.Geometry.Abstractions.IfcDirection(-vect.X, vect.Y, 0);
                        NutWasherOption.BoltWasherEnable = false;
                        NutWasherOption.NutWasherEnable = false;
                        NutWasherOption.NutExtraWasherEnable = false;
                        IsScaleBolt = false;
                        lst.Add((BoltLinear)CreateCopy());
                    }
                }
            }
            #endregion set general

            // The new list replaces AllBolts rather than being added to it.
            AllBolts = lst;
        }

        /// <summary>
        /// Bağlantı kopyası oluşturur
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            // The copy takes Matrix, Frame, Plate1, place, directions and size. Plate2 and
            // IsAlingBoltFrame stay at their defaults of null and true.
            var copy = new BoltFrameEndPlate { Matrix = Matrix, Frame = Frame, Plate1 = Plate1, Point = Point, Direction1 = Direction1, Direction2 = Direction2, };
            copy.SetDimension(Length, BoltDiameter);
            return copy;
        }
    }
}
