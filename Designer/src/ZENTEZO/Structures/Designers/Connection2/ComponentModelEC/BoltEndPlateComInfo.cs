using Microsoft.Win32;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    /// <summary>
    /// Bolt Rows of Components
    /// </summary>
    public class BoltEndPlateComInfo
    {

        #region Fields        
        //minimum dimension between bolt and plate end
        public double tfb;
        //minimum dimension between bolt and weld
        public double ap;
        //column flange thickness
        public double tfc;
        /// <summary>
        /// weLd Thickness, consists of scalene triangle, a leg length
        /// </summary>
        public double s;
        /// <summary>
        /// Endplate thickness
        /// </summary>

        public double sp;






        #endregion Fields
    }
}
