/*
 * Declares a static method that takes x and y float arrays and a StaggeredType and returns a
 * Vector2f array; as written it returns null for every input, so callers must handle null.
 */
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties
{
    public class Staggered
    {
        #region Staggered
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector2f[] GetStaggeredPoints(float[] xler, float[] yler, StaggeredType type)
        {
            return null;
        }

        #endregion
    }
}
