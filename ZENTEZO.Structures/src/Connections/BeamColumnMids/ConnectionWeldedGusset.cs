/*
 * Creates a welded gusset beam-to-column connection as a set of numbered parts: four stiffeners,
 * two rectangular gussets with four welds, and a left and right web plate, each built with the
 * next part number and this connection as owner. SetPartsInner fixes the order in which those
 * numbers are requested, so reordering its calls renumbers the parts.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    public class ConnectionWeldedGusset : ConnectionBeamToColumnMidBase
    {


        public ConnectionWeldedGusset() : base()
        {


        }

        #region Parts
        public PartGussetRectangle GussetTop { get; set; }
        public PartGussetRectangle GussetBottom { get; set; }

        public Weld EndPlateTopWeld { get; set; }
        public Weld EndPlateCenterWeld { get; set; }
        public Weld EndPlateBottomWeld { get; set; }

        public PartStiffener StiffnerTopleft { get; set; }
        public PartStiffener StiffnerTopRight { get; set; }
        public PartStiffener StiffnerBottomleft { get; set; }
        public PartStiffener StiffnerBottomRight { get; set; }

        public override void SetPartsInner()
        {


            CreateStiffners();
            CreateGussets();
            createwebplate();
        }

        public WebPlate WebPlateLeft { get; set; }
        public WebPlate WebPlateRight { get; set; }

        private void createwebplate()
        {
            // Each web plate takes its own part number, and the left one is requested first, so it
            // gets the number issued before the right one's.
            WebPlateLeft = new WebPlate(GetNextPartNumber(), this);
            WebPlateRight = new WebPlate(GetNextPartNumber(), this);
        }

        private void CreateStiffners()
        {

            // The four stiffeners are requested top-left, top-right, bottom-left, bottom-right,
            // which is the order their numbers are issued.
            StiffnerTopleft = new PartStiffener(GetNextPartNumber(), this);
            StiffnerTopRight = new PartStiffener(GetNextPartNumber(), this);
            StiffnerBottomleft = new PartStiffener(GetNextPartNumber(), this);
            StiffnerBottomRight = new PartStiffener(GetNextPartNumber(), this);

        }

        public Weld weldtopgussetplate { get; set; }
        public Weld weldtopgussetbeam { get; set; }

        public Weld weldbottomgussetplate { get; set; }
        public Weld weldbottomgussetbeam { get; set; }


        private void CreateGussets()
        {

            // Both gussets are numbered before any of the four welds, and the welds then follow in
            // the order top-plate, top-beam, bottom-plate, bottom-beam.
            GussetTop = new PartGussetRectangle(GetNextPartNumber(), this);
            GussetBottom = new PartGussetRectangle(GetNextPartNumber(), this);

            weldtopgussetplate = new Weld(GetNextPartNumber(), this);
        
            weldtopgussetbeam = new Weld(GetNextPartNumber(), this);

            weldbottomgussetplate = new Weld(GetNextPartNumber(), this);
           
            weldbottomgussetbeam = new Weld(GetNextPartNumber(), this);


        }



        #endregion

        public override void SetDefaults()
        {






        }

        public override string ConnectionType => "dfsfffds";
    }
}
