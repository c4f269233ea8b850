// Plain stand-ins for the calls into random-named classes that no file defines: they belong to the
// protection tool the product was shipped through. Nothing is decoded; each does nothing (the
// mesh makers return an empty mesh).
using ZENTEZO.Graphics;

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
    internal static class MN8gC1hY4S9vMvXZY30
    {
        internal static Vector3f[] CreateWreathP1(out int[] index, int count, float r, float innerr)
        {
            index = new int[0];
            return new Vector3f[0];
        }
    }
}

namespace ZENTEZO.Graphics
{
    internal static class CNEOxqywL2u
    {
        internal static Vector3f[] CreateSphereP_1(out int[] index, int count, float r)
        {
            index = new int[0];
            return new Vector3f[0];
        }
    }
}

namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities
{
    internal static class GraphicsExtentions
    {
        internal static SurfaceEntity[] SU00saKK34<T>(System.Collections.Generic.IEnumerable<T> loops)
        {
            return new SurfaceEntity[0];
        }

        internal static void PM7fs845Xv<T>(this T point)
        {
        }
    }
}
