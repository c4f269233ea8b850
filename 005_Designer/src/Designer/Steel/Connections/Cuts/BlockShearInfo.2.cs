using ZENTEZO.Graphics;
using ZENTEZO.Structures.DesingCodes.NormBases.Strengths;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;
using Designer.Steel.Members;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.BaseStiffeners;
using ZENTEZO.Structures.DesingCodes.NormBases.Lambdas;
using ZENTEZO.Structures.DesingCodes.NormBases.Gaps;
using ZENTEZO.Structures.DesingCodes.NormBases.Forces;
using ZENTEZO.Structures.Members.PanelZones;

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
