using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;


namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Two-frame purlin joint: the purlin's cleat as the cleat plate joint lays it.
    /// </summary>
    public class PurlinConnectionCleatPlateBolt : PurlinConnectionBase
    {
       
        public override void SetPartsInner()
        {
            PurlinConnectionCleatPlate.LayCleat(this, MainFrame, SubFrame);
        }


        public override void SetDefaults()
        {
      
        }
    }

}
