using Genel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static nDrawing.CadEditor;
using PaftaBilgi = nDrawing.CadEditor.PaftaBil;

namespace nDrawing
{
    public partial class CadEditor
    {
        public partial class Pafta : BlockAlt, CizimBlok.IBlocked, ITanimNok
        {
            /// <summary>
            /// Drawing blocks placed on this sheet. Pafta implements IBlocked, so it exposes these
            /// alongside NonBlockEntities.
            /// </summary>
            public List<CizimBlok> Blocks
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default(List<CizimBlok>);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            public Entities NonBlockEntities
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public Vec2 TanimNok
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default(Vec2);
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                }
            }

            /// <summary>
            /// Overall sheet size.
            /// </summary>
            public Genel.Vec2 EBAT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default(Vec2);
                }
            }

            public string Name;

            /// <summary>
            /// Title-block area on the sheet.
            /// </summary>
            internal PaftaBil.PafAlan PaftaBilgiYer;

            private List<CizimBlok> bs;

            /// <summary>
            /// Additional sheets that belong with this one.
            /// </summary>
            public List<Pafta> MetrajPafta;

            internal PaftaBil PaftaBilgiBlogu;

            /// <summary>
            /// Vertical cut positions used when splitting the sheet layout.
            /// </summary>
            private List<double> YKesimler;

            private double HaritaYuk;

            /// <summary>
            /// Recompute the bounds and the definition point after blocks or the size change.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RecalcBndTanim()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] IcCerc()
            {
                return default(Vec2[]);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2 EbatTemiz()
            {
                return default(Vec2);
            }

            public Vec2 EbatDis
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default(Vec2);
                }
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void BoyutAyarla(double genislik, double yukseklik)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void BlokYerlestir(CizimBlok blok, Vec2 nokta, double deger)
            {
            }

            /// <summary>
            /// Distance from nokta to the rectangle spanned by x0, y0 and x1, y1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private double UzaklikHesapla(Vec2 nokta, double x0, double y0, double x1, double y1)
            {
                return default(double);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Vec2 BlokKonumu(CizimBlok blok, double x, double y)
            {
                return default(Vec2);
            }

            /// <summary>
            /// Text describing where a block or a point lies on the sheet.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string BlokYeri(CizimBlok blok)
            {
                return default(string);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string NoktaYeri(Vec2 nokta)
            {
                return default(string);
            }

            /// <summary>
            /// Builds the title block for the format and area given. PaftaBilgi is an alias of
            /// PaftaBil.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private PaftaBilgi PaftaBilgiOlustur(DrawingFormats format, CizimOpsAlt ops, EkBilgi ekBilgi, PaftaBil.PafAlan alan)
            {
                return default(PaftaBilgi);
            }
        }
    }
}
