using Designer.Steel.Connections.Cuts;
using Designer.Steel.Connections.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo FindMinBlockShearInfo(BoltLinear bolt, IDrawingPart part, Vector3d testdir)
        {
            return default(BlockShearInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BlockShearInfo[] CalculateBolt(BoltLinear bolt, IDrawingPart part, Vector3d testdir)
        {
            return null;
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
