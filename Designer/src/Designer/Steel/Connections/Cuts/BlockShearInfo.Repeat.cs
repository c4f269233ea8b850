using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Enums;
using STA.AISC.Checking;
using STA.AISC;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections;
using STA.EC3.Connections;


namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// shear rupture on a shear block parallel to the path of force
    /// </summary>
    public partial struct BlockShearInfo
    {

        /// <summary>
        /// Adds Lvn and Ltn as they stand, for example 120 + 40 gives 160.
        /// </summary>
        public double CalculateShearBlockArea_Aisc()
        {
            return Lvn + Ltn;
        }


        /// <summary>
        /// Adds Avn and Atn as they stand, for example 900 + 300 gives 1200.
        /// </summary>
        public double CalculateShearBlockArea_Ec3()
        {
            return Avn + Atn;
        }




    }
}
