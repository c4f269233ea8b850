using System.Linq;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    /// <summary>
    /// Brace joint that uses two brace gussets.
    /// </summary>
    public partial class TrussConnectionTwoPlate : ConnectionBraceBase
    {
        public TrussConnectionTwoPlate() { }

        public BraceGusset BracePlate1 { get; set; }
        public BraceGusset BracePlate2 { get; set; }

        public override void SetPartsInner()
        {
            // The base parts come first so that an override of CreateCut finds them in place.
            base.SetPartsInner();
            // A gusset on the chord for each of the first two braces (none before they are set).
            BracePlate1 = LayGusset(SubFrame?.ElementAtOrDefault(0));
            BracePlate2 = LayGusset(SubFrame?.ElementAtOrDefault(1));
            CreateCut();
        }

        /// <summary>
        /// The gusset on the chord round the brace, as TrussConnection lays its one: sized for
        /// the brace, 3/4" past the chord's face, a quarter of the chord's flange width beside
        /// the brace on each side, fillet welded to the chord and its control plate; none
        /// without a brace.
        /// </summary>
        BraceGusset LayGusset(Frame brace)
        {
            if (brace == null)
                return null;
            var gusset = new BraceGusset(brace, mainFrame[0]);
            if (sb1GussetThickness <= 0)
                SetInitBraceGussetDefaults();
            gusset.Thickness = sb1GussetThickness;
            gusset.FrameLenght = sbPlate1Height;
            gusset.CreateGusset();
            gusset.BracePositionInterval = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(3 / 4f) { Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.Inch };
            var side = mainFrame[0].GetSections()[0].GetFlangeWidth() / 4;
            gusset.SecondSideTopDistance = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(side);
            gusset.FirstSideTopDistance = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(side);
            gusset.UpdateGussetSize();
            gusset.WeldFillet(mainFrame[0].CreateWeldAuto(2), gusset.GetStructuralControllPlate().CreateWeldAuto(2));
            return gusset;
        }

        /// <summary>
        /// Hook for derived joints; this class adds no cuts.
        /// </summary>
        protected virtual void CreateCut()
        {

        }

        public override void CreateSampleConnection()
        {
            CenterBoltEnabled = true;
            EdgeColumnConnectionBoltEnabled = true;
            SectionStart.DistanceToColumnFlangeRight = 250;
            Connectiontype = ZENTEZOColumnConnectionTypesEnum.TrussDiagonalTwopltate;
            // Row 0 of the centre bolt assembly takes its shape from the parent and holds four
            // bolts at spacing 120.
            var row = CenterBoltBoltAssembly.Position.GetRow(0);
            row.ShapeType = TypeOfWorkingShape.CopyOfParent;
            row.NumberOfBolts = 4;
            row.Spacing = 120;

            // Runs after the type and bolt row are set so that the sample uses them.
            TeklaXs.Execute();
        }

        public override string ConnectionType => Connectiontype.ToString();

        /// <summary>
        /// Returns null; callers must allow a joint with no FE bounds.
        /// </summary>
        public override DetailFeBound[] GetFeBound()
        {
            return null;
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

        }
    }
}
