using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// This is a struct, so InvertMainDirection called on a copy, such as a list element or
    /// readonly field, changes only that copy.
    /// </summary>
    public struct BoltCutInfo
    {
        [MethodImpl(NoInlining)]
        public void InvertMainDirection()
        {
        }
    }
}
