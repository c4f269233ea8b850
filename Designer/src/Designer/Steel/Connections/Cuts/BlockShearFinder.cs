using Designer.Steel.Connections.Cuts;
using Designer.Steel.Connections.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Designer.Steel.Connections.Cuts
{
   /// <summary>
   /// Finds block shear failure paths around bolts in plates and frames.
   /// </summary>
   public class BlockShearFinder
    {
        /// <summary>
        /// Every block the plate's bolt groups (those of its connection passing through it) may
        /// tear out of it, pushed either way along each group's axes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo[] CalculateBlockShear(PartPlate plate)
        {
           return CalculateBlockShear(plate.ParentConnection?.Connectors.OfType<BoltLinear>().Where(b => b.ConnectedPart?.Contains(plate) == true), plate);
        }
        /// <summary>
        /// Every block the bolt groups of the member's connections may tear out of its flange or
        /// web, pushed either way along each group's axes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo[] CalculateBlockShear(Frame frame)
        {
            return CalculateBlockShear(frame.StructureElementDetails.SelectMany(d => d.Connectors).OfType<BoltLinear>(), frame);
        }

        static BlockShearInfo[] CalculateBlockShear(IEnumerable<BoltLinear> bolts, IDrawingPart part)
        {
            return (bolts ?? []).Distinct().SelectMany(bolt =>
            {
                var info = new Bolts.BoltAnalysisInfo(bolt);
                return info.InSpace ? CalculateBolt(bolt, part, info.Axis1, true).Concat(CalculateBolt(bolt, part, info.Axis2, true)) : [];
            }).ToArray();
        }

        /// <summary>
        /// The block of the least resistance (by the code of the bolt's structure, EC3 when none)
        /// among those CalculateBolt finds; a block with no area when there is none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo FindMinBlockShearInfo(BoltLinear bolt, IDrawingPart part, Vector3d testdir)
        {
            var code = bolt.Structure?.DesignCodeGroup?.SteelCode?.DesignType;
            bool ec3 = code is not (ZENTEZO.Structures.DesingCodes.CodeDesignerType.LrfdAisc or ZENTEZO.Structures.DesingCodes.CodeDesignerType.ASD);
            return CalculateBolt(bolt, part, testdir).OrderBy(b => b.Resistance(ec3, 1)).FirstOrDefault();
        }

        /// <summary>
        /// The blocks the group may tear out of the part (a plate, or a member's flange or web it
        /// passes through) when pushed along testdir (CalculateModes), with the part's thickness
        /// and steel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo[] CalculateBolt(BoltLinear bolt, IDrawingPart part, Vector3d testdir) => CalculateBolt(bolt, part, testdir, false);

        static BlockShearInfo[] CalculateBolt(BoltLinear bolt, IDrawingPart part, Vector3d testdir, bool bothways)
        {
            var analysis = new Bolts.BoltAnalysisInfo(bolt);
            var ply = analysis.Plies.Where(p => p.Part == part).Select(p => (Bolts.BoltAnalysisInfo.Ply?)p).FirstOrDefault();
            var u = new Vector2d(testdir.Dot(analysis.Axis1), testdir.Dot(analysis.Axis2));
            if (ply == null || analysis.rx.Length == 0 || u.Length < 1e-9)
                return [];
            var info = new BoltCutInfo { Holes = analysis.rx.Select((x, i) => new Vector2d(x, analysis.ry[i])).ToArray(), D0 = analysis.d0, Direction = u * (1 / u.Length) };
            float t = (float)ply.Value.t;
            var blocks = CalculateModes(ply.Value.Outline, info, t);
            if (bothways)
            {
                info.InvertMainDirection();
                blocks = blocks.Concat(CalculateModes(ply.Value.Outline, info, t)).ToArray();
            }
            assinginfo(blocks, bolt, t, ply.Value.Plate?.PlateMaterial ?? (part as Frame)?.FrameMaterial);
            return blocks;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void assinginfo(BlockShearInfo[] infos, BoltLinear bolt, float t, FrameMaterial material)
        {
            for (int i = 0; i < infos.Length; i++)
            {
                infos[i].Bolt = bolt;
                infos[i].Thickness = t;
                infos[i].Material = material;
            }
        }

        /// <summary>
        /// The blocks the group may tear out of the outline when pushed along the info's
        /// direction, from its innermost row to the edge ahead: sheared along both outer lines and
        /// pulled apart between them (createortacut_withedside), or sheared along one outer line
        /// and pulled apart across the group to the side edge beyond the other (create_fullcut,
        /// either side). Holes d0 are taken off the net areas: half a hole for each row along a
        /// shear plane's end, for each line at a tension plane's end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo[] CalculateModes(Vector2d[] poligonpoins, BoltCutInfo info, float thickness)
        {
            var edgeson = poligonpoins.Skip(1).Concat(poligonpoins.Take(1)).ToArray();
            return new[] { createortacut_withedside(poligonpoins, edgeson, ref info, thickness), create_fullcut(poligonpoins, edgeson, ref info, true, thickness), create_fullcut(poligonpoins, edgeson, ref info, false, thickness) }
                .Where(b => b != null).Select(b => b.Value).ToArray();
        }

        static Vector2f point(Vector2d p) => new Vector2f((float)p.X, (float)p.Y);

        /// <summary>
        /// The cut pulled apart across the innermost row, between the outer lines (none for a
        /// group of one line).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? createortacut(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, float thickness)
        {
            var lines = info.Lines;
            if (lines.Length < 2)
                return null;
            double row = info.Rows[0];
            var cut = new CutLine(point(info.At(row, lines[0])), point(info.At(row, lines[lines.Length - 1])), thickness) { Holes = lines.Length - 1, D0 = info.D0 };
            return new BlockShearInfo { Ant = cut.calculate_Ant() };
        }

        /// <summary>
        /// The cut sheared along the outer line of one side (side1: the first line across), from
        /// the innermost row to the edge ahead (none when it meets no edge).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? createsidecut(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, bool side1, float thickness)
        {
            var lines = info.Lines;
            Vector2d a = default, b = default;
            if (!Helper.splitinner(edgebaş, edgeson, info.Direction, info.Across, info.Rows[0], double.PositiveInfinity, side1 ? lines[0] : lines[lines.Length - 1], ref a, ref b))
                return null;
            var cut = new CutLine(point(a), point(b), thickness) { Holes = info.Rows.Length - 0.5, D0 = info.D0 };
            return new BlockShearInfo { Agv = cut.calculate_Agv(), Anv = cut.calculate_Ant() };
        }

        /// <summary>
        /// The block sheared along the outer line of one side and pulled apart from it across
        /// the whole group to the side edge beyond the other outer line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? create_fullcut(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, bool side1, float thickness)
        {
            var lines = info.Lines;
            double from = side1 ? lines[0] : lines[lines.Length - 1];
            Vector2d a = default, b = default;
            if (!Helper.splitinner(edgebaş, edgeson, side1 ? info.Across : -info.Across, info.Direction, side1 ? from : -from, double.PositiveInfinity, info.Rows[0], ref a, ref b))
                return null;
            var cut = new CutLine(point(a), point(b), thickness) { Holes = lines.Length - 0.5, D0 = info.D0 };
            return createsidecut(edgebaş, edgeson, ref info, side1, thickness) + new BlockShearInfo { Ant = cut.calculate_Ant() };
        }

        /// <summary>
        /// Both outer lines sheared to the edge ahead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? createtwosidecut(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, float thickness)
        {
            return createsidecut(edgebaş, edgeson, ref info, true, thickness) + createsidecut(edgebaş, edgeson, ref info, false, thickness);
        }

        /// <summary>
        /// The block between the outer lines: pulled apart across the innermost row between them
        /// and sheared along both to the edge ahead (a group of two lines or more).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BlockShearInfo? createortacut_withedside(Vector2d[] edgebaş, Vector2d[] edgeson, ref BoltCutInfo info, float thickness)
        {
            return createortacut(edgebaş, edgeson, ref info, thickness) + createtwosidecut(edgebaş, edgeson, ref info, thickness);
        }
    }
}
