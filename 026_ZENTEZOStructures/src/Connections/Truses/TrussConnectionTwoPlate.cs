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
            CreateCut();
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
