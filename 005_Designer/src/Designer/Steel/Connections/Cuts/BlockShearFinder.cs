using Designer.Steel.Connections.Cuts;
using Designer.Steel.Connections.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Designer.Steel.Connections.Cuts
{
   /// <summary>
   /// Finds block shear failure paths around bolts in plates and frames.
   /// </summary>
   public class BlockShearFinder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo[] CalculateBlockShear(PartPlate plate)
        {
           return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo[] CalculateBlockShear(Frame frame)
        {
            return null;
        }

        /// <summary>
        /// The block of the least resistance (by the code of the bolt's structure, EC3 when none)
        /// among those CalculateBolt finds; a block with no area when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo FindMinBlockShearInfo(BoltLinear bolt, IDrawingPart part, Vector3d testdir)
        {
            var ply = new Bolts.BoltAnalysisInfo(bolt).Plies.FirstOrDefault(p => p.Part == part);
            var code = bolt.Structure?.DesignCodeGroup?.SteelCode?.DesignType;
            bool ec3 = code is not (ZENTEZO.Structures.DesingCodes.CodeDesignerType.LrfdAisc or ZENTEZO.Structures.DesingCodes.CodeDesignerType.ASD);
            return (CalculateBolt(bolt, part, testdir) ?? []).OrderBy(b => b.Resistance(ply.fy, ply.fu, ec3, 1)).FirstOrDefault();
        }

        /// <summary>
        /// The blocks the group may tear out of the plate when pushed along testdir: from the
        /// bolts' innermost row to the plate's edge ahead, sheared along the outer bolt lines
        /// and pulled apart across the innermost row between them (both lines), or along one line
        /// and across to the plate's side edge beyond the other (either side). Holes d0 are taken
        /// off the net areas: half a hole for each row along a shear plane's end, for each line
        /// at a tension plane's end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo[] CalculateBolt(BoltLinear bolt, IDrawingPart part, Vector3d testdir)
        {
            var info = new Bolts.BoltAnalysisInfo(bolt);
            var ply = info.Plies.Where(p => p.Part == part).Select(p => (Bolts.BoltAnalysisInfo.Ply?)p).FirstOrDefault();
            if (ply == null || info.rx.Length == 0)
                return [];
            var u = new Vector2d(testdir.Dot(info.Axis1), testdir.Dot(info.Axis2));
            if (u.Length < 1e-9)
                return [];
            u = u * (1 / u.Length);
            var w = new Vector2d(-u.Y, u.X);
            double t = ply.Value.t, d0 = info.d0;
            var points = info.rx.Select((x, i) => new Vector2d(x, info.ry[i])).ToArray();
            double[] distinct(System.Collections.Generic.IEnumerable<double> values) => values.OrderBy(v => v).Aggregate(new System.Collections.Generic.List<double>(), (l, v) => { if (l.Count == 0 || v - l[l.Count - 1] > d0 / 2) l.Add(v); return l; }).ToArray();
            var rows = distinct(points.Select(p => Vector2d.Dot(p, u)));
            var lines = distinct(points.Select(p => Vector2d.Dot(p, w)));
            Vector2d at(double along, double across) => u * along + w * across;
            double lv = info.Ray(ply.Value, at(rows[0], lines[0]), u);
            if (double.IsInfinity(lv))
                return [];
            double anv = System.Math.Max(0, lv - (rows.Length - 0.5) * d0);
            var blocks = new System.Collections.Generic.List<BlockShearInfo>();
            if (lines.Length > 1)
                blocks.Add(new BlockShearInfo { Agv = 2 * lv * t, Anv = 2 * anv * t, Ant = System.Math.Max(0, lines[lines.Length - 1] - lines[0] - (lines.Length - 1) * d0) * t });
            foreach (var side in new[] { 1, -1 })
            {
                double far = side > 0 ? lines[0] : lines[lines.Length - 1];
                double lt = info.Ray(ply.Value, at(rows[0], far), w * side);
                if (!double.IsInfinity(lt))
                    blocks.Add(new BlockShearInfo { Agv = lv * t, Anv = anv * t, Ant = System.Math.Max(0, lt - (lines.Length - 0.5) * d0) * t });
            }
            return blocks.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void assinginfo(BlockShearInfo[] infos, BoltLinear bolt, float t, FrameMaterial material)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo[] CalculateModes(Vector2d[] poligonpoins, BoltCutInfo info, float thickness)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? createortacut(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, float thickness)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? createsidecut(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, bool side1, float thickness)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? create_fullcut(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, bool side1, float thickness)
        {
           return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? createtwosidecut(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, float thickness)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? createortacut_withedside(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, float thickness)
        {
            return null;
        }
    }
}
