using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Enums;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Vidali baðlantýdan geçen kopma hesabý
    /// </summary>
    public struct BoltCutInfo
    {

        /// <summary>
        /// Changes no field, so the struct is the same after the call as before.
        /// </summary>
        public void InvertMainDirection()
        {
            //dusunulen ana kopma hattini tersine ceviriyor plakanin en bigin siniri gozonune alindiginda

        }

      
        

    }
}
