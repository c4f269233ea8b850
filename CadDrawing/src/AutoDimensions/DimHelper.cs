using CadDrawing.DrawingParts;
using System.Linq;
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
        public static Part[] GetconnectedPartsNotFrame(Part mainpart)
        {
            // The drawing's parts joined to the main part (or, in a drawing of one assembly, all
            // its parts), frames and bolts left out.
            var parts = mainpart.ParentDrawing.drawingparts.Where(p => p != mainpart && !(p is PartFrameBase) && !(p is BoltPart) && !(p is AnchorPart) && !(p is GridPart) && !(p is BoltHolePart) && !(p is WeldDrawingPart));
            var connected = parts.Where(p => mainpart.IsConnected(p)).ToArray();
            return connected.Length > 0 || !(mainpart.ParentDrawing is AssemblyDrawing) ? connected : parts.ToArray();
        }
    }
}
