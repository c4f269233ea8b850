/*
 * Adds one brace plate where a truss web member meets its chord. The plate is made from the first
 * sub frame and the first main frame, sized for the chord by SizeChordBracePlate, and cut by
 * BottomCut. This joint defines no part cuts or constraints of its own.
 */
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Truses
{
    public class TrussConnectionBolted : Brace.ConnectionBraceBase
    {
        public TrussConnectionBolted()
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
                // SubFrame and mainFrame must each hold at least one frame; SizeChordBracePlate
                // sizes the plate before CreatePart builds it.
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


        }


		/// <summary>
		/// Empty: this joint adds no part cuts.
		/// </summary>
		protected virtual void CreateCut()
        {
	        
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
	        
        }

        public override void CreateSampleConnection()
		{
			
		}

        public override string ConnectionType { get; } = "TrussConnectionBolted";


	}
}
