/*
 * Maps drawing points to picture coordinates by swapping the base mapping's axes and negating one.
 */
using Genel;

namespace nDrawing
{
    public static partial class DrawingGeneratorTools
    {
        public class EmptyAreaFinderRotated : EmptyAreaFinder2
        {
            protected override void DrawToPic(Vec2 p, out int x, out int y)
            {
                // Swapped out arguments turn a base result of (3,5) into x = -5, y = 3.
                base.DrawToPic(p, out y, out x);
                x = -x;
            }
        }
    }
}
