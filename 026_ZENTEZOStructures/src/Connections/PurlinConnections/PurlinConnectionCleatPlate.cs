using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.StructureElements;


 
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.PurlinConnections
{

    /// <summary>
    /// this is a type of connection 
    /// </summary>
    public class PurlinConnectionCleatPlate : PurlinConnectionBase
    {
        public PurlinConnectionCleatPlate()
        {
        }

     


        #region Public

        /// <summary>
        /// This type places no parts and sets no defaults, so only base class behaviour applies.
        /// </summary>
        public override void SetPartsInner()
        {


        }


        public override void SetDefaults()
        {


            #region Plates



            #endregion



        }



        #endregion
    }

}
