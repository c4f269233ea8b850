using Designer.Steel.Connections.Cuts;
using Designer.Steel.Connections.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace Designer.Steel.Connections.Cuts
{
    /// <summary>
    /// Finds net section rupture data for tension and shear along a given test direction.
    /// </summary>
    public static class TensileSectionFinder
    {

        /// <summary>
        /// Kırılmadaki ikinci terimi hesaplar.
        /// </summary>
        public static RuptureInfo CalculateTensileRupture(IDrawingPart part, Vector3d testdir)
        {
            return default(RuptureInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RuptureInfo CalculateShearRupture(IDrawingPart part, Vector3d testdir)
        {
           return default(RuptureInfo);
        }

        #region plate icin tekil fonksiyonlar

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RuptureInfo CalculateRuptureInfo(PartPlate plate, Vector3d testdir)
        {
            return default(RuptureInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static RuptureInfo testlocation(double testloc, Vector2d[] baş, Vector2d[] son, float thickness, SingleHoleInfo[] infos)
        {
           return default(RuptureInfo);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void addx(List<double> list, double testloc_x)
        {
           
        }


        #endregion

    }
}
