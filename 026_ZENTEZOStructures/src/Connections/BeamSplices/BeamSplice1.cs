using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Splice of two collinear frames using four splice plates, one on each component plane of
    /// Beam1's cross-section loft. All plate sizes come from Beam1's section only.
    /// </summary>
    public class BeamSplice1 : BeamSpliceBase
    {

        public SplicePlate PlateTop
        {
            get;
            set;
        }
        public SplicePlate PlateBottom
        {
            get;
            set;
        }
        public SplicePlate PlateRight
        {
            get;
            set;
        }
        public SplicePlate PlateLeft
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltTop1
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltTop2
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltBottom1
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltBottom2
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltWeb1
        {
            get;
            set;
        }
        public BoltFrameSplicePlate BoltWeb2
        {
            get;
            set;
        }


        public override void SetPartsInner()
        {


            // The loft must have at least four component planes, indexes 0 to 3. Plate length is
            // section height plus two web thicknesses: a 250 section with a 6 web gives 262.
            PlateTop = new SplicePlate(Beam1.Section.Height + 2 * Beam1.Section.WebThickness, Beam1.CrossSectionLoft.ComponentPlanes[0], Beam1.Section.WebThickness, 35, 35);
            PlateBottom = new SplicePlate(Beam1.Section.Height + 2 * Beam1.Section.WebThickness, Beam1.CrossSectionLoft.ComponentPlanes[1], Beam1.Section.WebThickness, 35, 35);
            // The side plates take flange width plus two web thicknesses as width: a 125 flange
            // with a 6 web gives 137.
            PlateRight = new SplicePlate(Beam1.Section.Height + 2 * Beam1.Section.WebThickness, Beam1.CrossSectionLoft.ComponentPlanes[2], Beam1.Section.FlangeWidth + 2 * Beam1.Section.WebThickness, 35, 35);
            PlateLeft = new SplicePlate(Beam1.Section.Height + 2 * Beam1.Section.WebThickness, Beam1.CrossSectionLoft.ComponentPlanes[3], Beam1.Section.FlangeWidth + 2 * Beam1.Section.WebThickness, 35, 35);



        }

        public override void SetDefaults()
        {



        }
    }
}
