using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Rupture data for a cut across a plate: its gross area Ag and its net area An (the holes
    /// on the cut taken off), mm². This is a struct, so copies never share state.
    /// </summary>
    public struct RuptureInfo
    {
        public double Ag, An;

        /// <summary>
        /// Lini kesimi üzerindeki alanı verir: the net area on the cut.
        /// </summary>
        [MethodImpl(NoInlining)]
        public float CalculateArea()
        {
            return (float)An;
        }
    }
}
