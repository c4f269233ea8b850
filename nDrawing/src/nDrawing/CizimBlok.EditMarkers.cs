using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace nDrawing
{
    /// <summary>
    /// Where the on/off mark (the lamp) of a text stands off the text: along Yon, Value times;
    /// Kilitli when it is locked to the text's definition point.
    /// </summary>
    public class OnOfVar : IAciK
    {
        public Vec2 Yon = Vec2.BirlerVec;
        public double Value = 1;
        public bool Kilitli { get; set; }

        public Vec2 ToVec() => Yon * Value;

        public static explicit operator Vec2(OnOfVar v) => v.Yon;
    }

    /// <summary>
    /// Editor marks drawn on the sheets.
    /// </summary>
    public static class Ol2D
    {
        /// <summary>
        /// The arrow from A to B: its line, then its head's two barbs back to B, a twentieth of
        /// the length long.
        /// </summary>
        public static Vec2[] NinjaOklari(Vec2 A, Vec2 B)
        {
            Vec2 geri = (A - B) / 20;
            return new Vec2[] { A, B, B + geri + geri.Cw90() / 2, B, B + geri + geri.Ccw90() / 2 };
        }
    }

    /// <summary>
    /// Shapes of the block editor.
    /// </summary>
    public static class FrmEditor
    {
        /// <summary>
        /// The closed outline of the bounds Bnd (lower left, upper right); with Capraz its two
        /// diagonals too.
        /// </summary>
        public static List<Vec2[]> TanimSekli(Vec2[] Bnd, bool Capraz)
        {
            Vec2 a = Bnd[0], c = Bnd[1], b = new Vec2(c.X, a.Y), d = new Vec2(a.X, c.Y);
            List<Vec2[]> ret = new List<Vec2[]> { new Vec2[] { a, b, c, d, a } };
            if (Capraz) ret.AddRange(new[] { new Vec2[] { a, c }, new Vec2[] { b, d } });
            return ret;
        }
    }

    public partial class CadEditor
    {
        public partial class CizimBlok
        {
            /// <summary>
            /// The places of a text around its definition point that the editor offers: the
            /// middle, then the nine lines above and the nine below.
            /// </summary>
            public static class YaziVar
            {
                public enum En : byte { Orta, ust1, ust2, ust3, ust4, ust5, ust6, ust7, ust8, ust9, alt1, alt2, alt3, alt4, alt5, alt6, alt7, alt8, alt9 }
            }

            /// <summary>
            /// The smallest text height of a drawing (that of an A-size sheet).
            /// </summary>
            public static double MinYaziYuks => CadEditor.Pafta.PaftaEbat.DefAMinYazBoy;

            /// <summary>
            /// The block's bounds on its sheet: lower left and upper right.
            /// </summary>
            public Vec2[] Bnd => CalcBounds().Select(p => p + Orjin).ToArray();

            public Vec2 Loc => Orjin;

            public abstract partial class Grup
            {
                /// <summary>
                /// The on/off mark of the group's text: where it stands off (null when it follows
                /// the definition point) and whether it is on.
                /// </summary>
                public OnOfVar OnOfHatYazYukDeg { get; set; }
                public bool? OnOfHatYaz { get; set; }

                /// <summary>
                /// The upper right corner of the group's entities.
                /// </summary>
                public Vec2 SagUstNok
                {
                    get
                    {
                        Vec2[] e = { new Vec2(double.MaxValue, double.MaxValue), new Vec2(double.MinValue, double.MinValue) };
                        foreach (Entity ent in Entities) Entity.AddExtremesTo(ref e, ent.Bounds());
                        return e[1];
                    }
                }
            }
        }

        public partial class Pafta
        {
            /// <summary>
            /// The sheet's place among the sheets.
            /// </summary>
            public Vec2 Loc => TanimNok;
        }
    }
}
