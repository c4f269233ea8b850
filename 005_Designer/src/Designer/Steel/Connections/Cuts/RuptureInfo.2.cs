using STA;
using STA.Geometry;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Atachments.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.BaseStiffeners;
using ZENTEZO.Structures.DesingCodes.NormBases.Forces;
using ZENTEZO.Structures.DesingCodes.NormBases.Longitudionals;
using ZENTEZO.Structures.DesingCodes.NormBases.Strengths;
using ZENTEZO.Structures.Members;
using ZENTEZO.Structures.Members.PanelZones;
using Designer.Steel.Members;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;
using ZENTEZO.Structures.Connections.ConnectionParts.Atachments;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Rupture data for a cut. This is a struct, so copies never share state.
    /// </summary>
    public struct RuptureInfo
    {
        /// <summary>
        /// Lini kesimi üzerindeki alanı verir
        /// </summary>
        [MethodImpl(NoInlining)]
        public float CalculateArea()
        {
            // The area is returned as a float, while the cut-line areas Ant and Agv are double.
            float area = 0;
            return area;
        }
    }
}
