using Designer.Steel.Connections.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Geometry helpers used by the net section and block shear finders.
    /// </summary>
    public static class Helper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool splitinner(Vector2d[] edgebaş, Vector2d[] edgeson, Vector2d dir, Vector2d otherdir, double start, double end, double otherpos, ref Vector2d basres, ref Vector2d sonres)
        {
            return true;
        }



    }
}
