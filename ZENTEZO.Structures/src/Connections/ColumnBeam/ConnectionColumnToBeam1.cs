/*
 * Builds a column-to-beam end plate joint on the beam: an end plate set on the column face, its
 * weld, and a bolt frame through it. SetPartsInner reuses an end plate already on the same beam
 * and otherwise makes a new one on side H2. SetDefaults then adjusts the bolt frame, so it must
 * follow SetPartsInner.
 */
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using System.Runtime.CompilerServices;

using static ZENTEZO.Structures.Connections.Utility;
namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public class ConnectionColumnToBeam1 : ConnectionColumnToBeamMid
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeam1()
        {
        }

        public PartPlateFrameEndRectangle EndPlate { get; set; }
        public BoltFrameEndPlate BoltEndPlate { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            
            //EndPlate
            // (the one laid there before on the beam, with the size typed in its panel, stays)
            EndPlate = EndPlate?.ReferenceFrame == Beam ? EndPlate : new PartPlateFrameEndRectangle("EU-1.EndPlate", Beam, ReferanceSide.H2); parts.Add(EndPlate);
            OnColumnFace(EndPlate);
            EndPlate.SetDefault(); EndPlate.Weld21.SetDefault();

            //Bolt
            BoltEndPlate = new BoltFrameEndPlate("EU-1.BoltEndPlate", Beam, EndPlate); Parts.Add(BoltEndPlate);

            createstiffener();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createstiffener()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
            base.SetDefaults();


            BoltEndPlate.VerticalGage = 50;
            // Column gage is half the plate length less 25: a plate 300 long gives 125.
            BoltEndPlate.VerticalColumnGage = (float)((EndPlate.Lenght / 2) - 25);

            // A placement of 1 is moved to 2 for both the beam and the column bolt rows; any other
            // value stays.
            if(BoltEndPlate.VerticalPlacement == 1) {BoltEndPlate.VerticalPlacement=2;}
            if(BoltEndPlate.ColumnVerticalPlacement == 1) {BoltEndPlate.ColumnVerticalPlacement=2;}
            BoltEndPlate.IsfullLenght = true;





        }
    }
}
