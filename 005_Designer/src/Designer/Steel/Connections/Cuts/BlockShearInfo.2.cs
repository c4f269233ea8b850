using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Kesme blok göçmesi bilgisi.
    /// </summary>
    public struct BlockShearInfo
    {
        /// <summary>
        /// Blok kesme alanını hesaplar.
        /// </summary>
        [MethodImpl(NoInlining)]
        public double CalculateShearBlockArea_Aisc()
        {
            // Anv is the net shear area under the AISC rule. The Ec3 method below keeps the
            // Eurocode 3 rule separate.
            double Anv = 0;
            return Anv;
        }
        /// <summary>
        /// Blok kesme alanını hesaplar.
        /// </summary>
        [MethodImpl(NoInlining)]
        public double CalculateShearBlockArea_Ec3()
        {
            // Net shear area under Eurocode 3. Choose this or the AISC variant by the project's
            // design code, as BoltDesigner does for bolt shear.
            double Anv = 0;
            return Anv;
        }
    }
}
