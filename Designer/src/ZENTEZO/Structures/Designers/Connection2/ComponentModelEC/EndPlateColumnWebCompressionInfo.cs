/*
 * Bundles an end plate and its weld into the one object that the ColumnWebInCompression
 * constructor receives as endplateinfo. Both are settable properties and stay null until a caller
 * assigns them.
 */
using System.Runtime.CompilerServices;

using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    /// <summary>
    /// Transverse Compression for included end-plate connection
    /// </summary>
    public class EndPlateColumnWebCompressionInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EndPlateColumnWebCompressionInfo()
        {
        }

        public PartPlateFrameEndRectangle EndPlate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public WeldBase EndPlateWeld { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
