// Plain stand-ins for the calls into random-named classes that no file defines: they belong to the
// protection tool the product was shipped through. Nothing is decoded; each does nothing. (The
// surface and mesh makers once under random names are the program's geometry, written in files of
// their own: GraphicsExtentions.cs, SphereMesh.cs, RingMesh.cs.)
namespace ZENTEZO.Graphics.Drawing.Entities.LinedEntities
{
    internal static class Time0t7sHBIV9qCercdPW5dEfNCMO
    {
        internal static class yqDzzghHxBVhg47ookC
        {
            internal static void ipbKSMbNEMJ9vcVyr4W()
            {
            }

            internal static void p1EqsiQkSeX5N5HYYeH()
            {
            }
        }
    }
}

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities
{
    internal static partial class GraphicsExtentions
    {
        internal static void PM7fs845Xv<T>(this T point)
        {
        }
    }
}
