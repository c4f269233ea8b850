using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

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
