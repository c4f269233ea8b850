using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;


namespace ZENTEZO.Structures.Connections.PurlinConnections
{
    /// <summary>
    /// Two-frame purlin joint whose SetPartsInner and SetDefaults are empty. It places no parts and
    /// sets no ConnectionPoints of its own.
    /// </summary>
    public class PurlinConnectionCleatPlateBolt : PurlinConnectionBase
    {
       
        public override void SetPartsInner()
        {
          
        }


        public override void SetDefaults()
        {
      
        }
    }

}
