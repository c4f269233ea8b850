using Microsoft.Win32;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.Connections;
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
    public class BoltedAngleFlangeComInfo
    {
        #region Fields        
        //minimum dimension between bolt and plate end
        public double ta;
        //min dimension to fillet weld of top-bottom cleat flange
        public double ra;
        //angle wing thickness
        public double tfc;

        /// <summary>
        /// Every field here is public and has no initializer, so it reads 0 until a caller sets it.
        /// </summary>
        public double s;

        #endregion Fields
    }
}
