/*
 * Describes a rectangular foundation by two box corners, giving its plan outline as a closed XY
 * ring and a label built from the lowest Z.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Genel;
using Slab = ZENTEZO.Structures.StructureElements.Foundation.MatSlab;
namespace Metraj
{
    public static partial class MetrajBA
    {

        public class TemKarsBilDikdortgen : TemKarsBil
        {
            /// <summary>
            /// Lowest and highest corners of the foundation's box.
            /// </summary>
            public Vec3 Min, Max;

            /// <summary>
            /// The ring repeats the first corner at the end to close it, running counter-clockwise
            /// when Min lies below-left of Max; Z is dropped.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override List<Vec2> Cevre() => new List<Vec2>() { new Vec2(Min.X, Min.Y), new Vec2(Max.X, Min.Y), new Vec2(Max.X, Max.Y), new Vec2(Min.X, Max.Y), new Vec2(Min.X, Min.Y) };


            /// <summary>
            /// Only Min.Z appears in the label.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() => $"Temel Kat Bilgileri [t:{Min.Z}]";

        }
    }

}
