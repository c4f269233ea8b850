using CadDrawing.DrawingParts;
using ZENTEZO.Structures.Connections;
using System.Runtime.CompilerServices;

namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Static helper with no state.
    /// </summary>
    public class DimHelper
    {
        /// <summary>
        /// Returns the parts connected to mainpart, leaving out frame members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Part[] GetconnectedPartsNotFrame(Part mainpart) { return null; }
    }
}
