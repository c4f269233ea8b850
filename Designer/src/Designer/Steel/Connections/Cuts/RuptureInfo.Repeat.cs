using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using STA.AISC.Checking;
using STA.AISC;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Enums;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using STA.EC3.Connections;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Eksik kesit,net an, net vn, eksik kesit ve alan orani
    /// </summary>
    public struct RuptureInfo
    {

        /// <summary>
        /// Always 0, whatever values the struct holds.
        /// </summary>
        public float CalculateArea()
        {
            return 0;
        }

     




    }
}
