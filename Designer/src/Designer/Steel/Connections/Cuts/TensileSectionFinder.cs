using Designer.Steel.Connections.Cuts;
using Designer.Steel.Connections.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;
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
        /// Kırılmadaki ikinci terimi hesaplar: the plate's section pulled along testdir (cut
        /// across it).
        /// </summary>
        public static RuptureInfo CalculateTensileRupture(IDrawingPart part, Vector3d testdir, params BoltLinear[] bolts)
        {
            return part is PartPlate plate ? CalculateRuptureInfo(plate, testdir, bolts) : default(RuptureInfo);
        }

        /// <summary>
        /// The plate's section sheared along testdir (cut along it).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RuptureInfo CalculateShearRupture(IDrawingPart part, Vector3d testdir, params BoltLinear[] bolts)
        {
           return part is PartPlate plate ? CalculateRuptureInfo(plate, plate.Normal.Cross(testdir), bolts) : default(RuptureInfo);
        }

        #region plate icin tekil fonksiyonlar

        /// <summary>
        /// The net section of least area across testdir (in the plate's plane): at each line of
        /// holes across it, the plate's width there (its outline cut by the line) and that width
        /// less the holes on it, times the thickness. The holes are those of the given bolt
        /// groups, else of the groups laid out on the plate; no section when it has none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RuptureInfo CalculateRuptureInfo(PartPlate plate, Vector3d testdir, params BoltLinear[] bolts)
        {
            var n = plate.Normal.Normalized;
            var u = testdir - n * testdir.Dot(n);
            if (u.Length < 1e-9 || !(plate.PlatePoints?.Length > 2))
                return default(RuptureInfo);
            u = u.Normalized;
            var w = n.Cross(u);
            Vector2d map(Vector3d p) => new Vector2d(p.Dot(u), p.Dot(w));
            var baş = plate.PlatePoints.Select(q => map(plate.Position + plate.ConvertPoint_2d_to_3d(q))).ToArray();
            var son = baş.Skip(1).Concat(baş.Take(1)).ToArray();
            var infos = (bolts?.Length > 0 ? bolts : plate.Bolts).SelectMany(b =>
            {
                double d0 = new Bolts.BoltAnalysisInfo(b).d0;
                return (b.AllBolts ?? []).Select(s => map(s.Point)).Select(p => new SingleHoleInfo { X = p.X, Y = p.Y, hole_D_x = d0, hole_D_y = d0 });
            }).ToArray();
            var locations = new List<double>();
            foreach (var hole in infos)
                addx(locations, hole.X);
            return locations.Select(x => testlocation(x, baş, son, (float)plate.Thickness, infos)).OrderBy(r => r.An).FirstOrDefault();
        }

        /// <summary>
        /// The cut across at testloc: the lengths inside the outline (edges baş[k] to son[k]),
        /// less the holes standing on it (centre within half a hole of the cut).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static RuptureInfo testlocation(double testloc, Vector2d[] baş, Vector2d[] son, float thickness, SingleHoleInfo[] infos)
        {
            var ys = new List<double>();
            for (int k = 0; k < baş.Length; k++)
            {
                var a = baş[k];
                var b = son[k];
                if ((a.X <= testloc && testloc < b.X) || (b.X <= testloc && testloc < a.X))
                    ys.Add(a.Y + (b.Y - a.Y) * (testloc - a.X) / (b.X - a.X));
            }
            ys.Sort();
            double gross = 0, holes = 0;
            for (int k = 0; k + 1 < ys.Count; k += 2)
            {
                gross += ys[k + 1] - ys[k];
                holes += infos.Where(h => System.Math.Abs(h.X - testloc) < h.hole_D_x / 2 && h.Y > ys[k] && h.Y < ys[k + 1]).Sum(h => h.hole_D_y);
            }
            return new RuptureInfo { Ag = gross * thickness, An = System.Math.Max(0, gross - holes) * thickness };
        }

        /// <summary>
        /// A cut location is listed once (holes within a millimetre stand on one cut).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void addx(List<double> list, double testloc_x)
        {
            if (!list.Any(x => System.Math.Abs(x - testloc_x) < 1))
                list.Add(testloc_x);
        }


        #endregion

    }
}
