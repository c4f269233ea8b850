/*
 * Adds one brace plate where a truss web meets a chord, made as in the bolted version: from the
 * first sub frame and the first main frame, sized by SizeChordBracePlate and cut by BottomCut.
 * CreateCut only empties PartsCuts, and GetFeBound offers no editor rows.
 */
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FemModels;

namespace ZENTEZO.Structures.Connections.Truses
{
    public class TrussConnectionPipe : Brace.ConnectionBraceBase
    {
        public TrussConnectionPipe()
        { 
        }
        public BraceGusset BracePlate{ get; set; }


        public override void SetPartsInner()
        {
            Parts.Clear();

            CreateCut();

            // The plate is created once; later calls re-apply the bottom cut to the same
            // object and add it to the parts again.
            if (BracePlate ==null)
            {
                // SubFrame and mainFrame must each hold at least one frame; the plate is sized
                // before CreatePart builds it.
                BracePlate = new TrussBracePlate(SubFrame[0], mainFrame[0]);
                SizeChordBracePlate(BracePlate);
                BracePlate.CreatePart(ColumnSide.Side2);
                BracePlate.ApplyCut(BottomCut, GeometryType.NotSet);
                Parts.Add(BracePlate);
            }
            else
            {
                BracePlate.ApplyCut(BottomCut, GeometryType.NotSet);
                Parts.Add(BracePlate);
            }

            addkapatmalevhası();


        }
        private void addkapatmalevhası()
        {
        }


        protected virtual void CreateCut()
        {
            // PartsCuts ends up empty, so this joint contributes no part cuts.
            if (PartsCuts.Count > 0)
            {
                PartsCuts.Clear();
            }
        }

		public override void CreateSampleConnection()
		{
		}

        public override string ConnectionType { get; } = "TrussColumnCentralTwoSideConnection1";

		public override DetailFeBound[] GetFeBound()
		{
			return null;
		}

		protected override void SetConstraint(ConctraintFeedBack feedback)
		{
		}
	}

}
