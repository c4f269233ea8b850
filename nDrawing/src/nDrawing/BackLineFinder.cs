/*
 * Declares value types nested in BackLineFinder's Area for shapes and edges. Line, PoliLine and
 * Circle share the ISekil properties BagliAlan, OlcuNok, Gorunur and OlcuNokKullan, and each has a
 * Carp method taking a double olcek that returns its own type. Kenar is an edge with a packed
 * layout. It answers orientation queries from its CompassDirections and Height values and offers
 * static helpers that work over Kenar and GorOz arrays.
 */
using Genel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace nDrawing
{
    public static partial class DrawingGeneratorTools
    {
        public partial class BackLineFinder
        {
            public abstract partial class ProjObjBase
            {
                public partial class Area
                {
                    /// <summary>
                    /// As a struct, a copied Line still points at the same BagliAlan list, so list
                    /// changes show through every copy.
                    /// </summary>
                    public struct Line : ISekil
                    {
                        /// <summary>
                        /// A readonly getter lets this be read on readonly instances without a
                        /// defensive copy, while the setter still changes the struct in place.
                        /// </summary>
                        public List<Genel.Tools3D.Solid2.Alan> BagliAlan { readonly get; set; }

                        public Vec2 OlcuNok { readonly get; set; }

                        public bool Gorunur { get; set; }

                        /// <summary>
                        /// True ise olcuNok smart alan kose noktasi haricinde kullanilir
                        /// </summary>
                        public bool OlcuNokKullan { get; set; }

                        public override string ToString()
                        {
                            return default;
                        }

                        public Area.Line Carp(double olcek)
                        {
                            return default;
                        }
                    }

                    /// <summary>
                    /// Carries the same members as Line plus Kapali, and copies share the BagliAlan
                    /// list in the same way.
                    /// </summary>
                    public struct PoliLine : ISekil
                    {
                        public List<Genel.Tools3D.Solid2.Alan> BagliAlan { readonly get; set; }

                        public Vec2 OlcuNok { readonly get; set; }

                        public bool Gorunur { get; set; }

                        /// <summary>
                        /// True ise olcuNok smart alan kose noktasi haricinde kullanilir
                        /// </summary>
                        public bool OlcuNokKullan { get; set; }

                        public bool Kapali { get; set; }

                        public override string ToString()
                        {
                            return default;
                        }

                        public Area.PoliLine Carp(double olcek)
                        {
                            return default;
                        }
                    }

                    public struct Circle : ISekil
                    {
                        public List<Genel.Tools3D.Solid2.Alan> BagliAlan { readonly get; set; }

                        public Vec2 OlcuNok { readonly get; set; }

                        public bool Gorunur { get; set; }

                        /// <summary>
                        /// This is the same flag as the documented OlcuNokKullan on Line and
                        /// PoliLine.
                        /// </summary>
                        public bool OlcuNokKullan { get; set; }

                        public override string ToString()
                        {
                            return default;
                        }

                        public Area.Circle Carp(double olcek)
                        {
                            return default;
                        }
                    }

                    [StructLayout(LayoutKind.Sequential, Pack = 1)]
                    public partial struct Kenar
                    {
                        /// <summary>
                        /// Sequential layout with Pack = 1 keeps fields in declaration order with
                        /// no padding, so adding or reordering members changes the byte layout.
                        /// </summary>
                        public Genel.Vec2 p1 { get; }

                        /// <summary>
                        /// This is true only when CompassDirections equals CompassDirections.Sag,
                        /// and every other direction gives false.
                        /// </summary>
                        public bool Ters => CompassDirections == CompassDirections.Sag;

                        /// <summary>
                        /// This reads Height and is true only for CompassHeights.Dik.
                        /// </summary>
                        public bool KagitDuzlemineDik => Height == CompassHeights.Dik;

                        /// <summary>
                        /// This reads Height and is true only for CompassHeights.Yatay.
                        /// </summary>
                        public bool KagitDuzleminde => Height == CompassHeights.Yatay;

                        /// <summary>
                        /// Points and depths come by ref, so callers must pass variables. This
                        /// overload takes one Alan, where the next takes two Alan lists and two
                        /// edges.
                        /// </summary>
                        public Kenar(ref Genel.Vec2 Pnt0, ref Genel.Vec2 Pnt1, ref float dbt0, ref float dbt1, Genel.Tools3D.Solid2.Alan solAreaKars)
                        {
                        }

                        public Kenar(ref Genel.Vec2 Pnt0, ref Genel.Vec2 Pnt1, ref float dbt0, ref float dbt1, List<Genel.Tools3D.Solid2.Alan> na0, List<Genel.Tools3D.Solid2.Alan> na1, Genel.Tools3D.Solid2.Edge Edge0, Genel.Tools3D.Solid2.Edge Edge1)
                        {
                        }

                        internal Area.Kenar JXOLbr9UGek(ref Genel.Vec2 b, ref double c)
                        {
                            return default;
                        }

                        internal void UlMLb08nWQW(ref Genel.Vec2 b)
                        {
                        }

                        public void KaydirDepth(float kay)
                        {
                        }

                        /// <summary>
                        /// Being static, it needs no Kenar instance. The point is a Vec2f passed by
                        /// ref, unlike the Vec2 points the constructors take.
                        /// </summary>
                        public static bool PoligonIcindeMi(Area.Kenar[] Polygon, ref Vec2f Nokta)
                        {
                            return default;
                        }

                        /// <summary>
                        /// The array comes by ref, so the call can replace the caller's array, and
                        /// the ushort c is also by ref, so its new value reaches the caller.
                        /// </summary>
                        internal static void OV4LbBQWgJa(ref Area.GorOz[] b, ref ushort c, int d)
                        {
                        }

                        internal static void q9NLbKwDaKR(Area.GorOz[] b, Area.GorOz[] c)
                        {
                        }

                        public override string ToString()
                        {
                            return default;
                        }
                    }
                }
            }
        }
    }
}
