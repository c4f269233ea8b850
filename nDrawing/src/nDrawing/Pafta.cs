/*
 * Builds a drawing sheet from its size ebat: an outer edge, an inner frame inset from it, and a
 * title box in the frame's bottom-right corner holding rows of text, plus the list of blocks
 * placed on the sheet. RecalcBndTanim replaces AEC with a fresh collection and draws both
 * outlines, with IcCerc supplying the frame corners. It then sizes the title area in two passes
 * and adds to AEC the entities of the box that PaftaBilgiOlustur builds. PaftaBilgiOlustur reads
 * Blocks for the scale row, so blocks added later leave that row stale until the next
 * RecalcBndTanim. BaslikYuk computes the same title height without drawing anything.
 */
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
            /// Created on first read: the getter never returns null, and after the setter assigns
            /// null the next get replaces it with a new empty list.
            /// </summary>
            public List<CizimBlok> Blocks
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return bs ?? (bs = new List<CizimBlok>());
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    bs = value;
                }
            }

            /// <summary>
            /// AEC is replaced by RecalcBndTanim, so a reference fetched before that call keeps
            /// pointing at the old collection.
            /// </summary>
            public Entities NonBlockEntities
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return AEC.Entities;
                }
            }

            /// <summary>
            /// RecalcBndTanim resets the backing field to the origin.
            /// </summary>
            public Vec2 TanimNok
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return tanimNok;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    tanimNok = value;
                }
            }

            /// <summary>
            /// Returns the same ebat as EbatDis.
            /// </summary>
            public Genel.Vec2 EBAT
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ebat;
                }
            }

            /// <summary>
            /// Written after PIsim in the title box's fourth row.
            /// </summary>
            public string Name;

            Vec2 tanimNok;

            /// <summary>
            /// Set by RecalcBndTanim to the title area that sits in the inner frame's bottom-right
            /// corner.
            /// </summary>
            internal PaftaBil.PafAlan PaftaBilgiYer;

            /// <summary>
            /// Backing list for Blocks; it stays null until Blocks is first read.
            /// </summary>
            private List<CizimBlok> bs;

            public List<Pafta> MetrajPafta;

            /// <summary>
            /// The title box built last by RecalcBndTanim; its entities are also added to AEC.
            /// </summary>
            internal PaftaBil PaftaBilgiBlogu;

            private List<double> YKesimler;

            private double HaritaYuk;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RecalcBndTanim()
            {
                // The sheet's own lines are drawn anew: its edge, the inner frame and the title block
                // in the inner frame's bottom right corner.
                AEC = new AllEntityCollections(AEC.Format);
                // If ops or drst is null, the ?. chain yields a null layer, and that null is
                // assigned to both outlines.
                Layer lay = ops?.drst?.LayPafta;
                // Outer edge from the origin to ebat; for example, ebat (0.42, 0.297) gives
                // corners (0,0), (0.42,0), (0.42,0.297) and (0,0.297).
                PoliLine dis = AEC.PoliLines.Add(new[] { Vec2.zero, new Vec2(ebat.X, 0), ebat, new Vec2(0, ebat.Y) }, true);
                PoliLine ic = AEC.PoliLines.Add(IcCerc(), true);
                dis.Layer = ic.Layer = lay;
                // Index 1 of IcCerc is the inner frame's bottom-right corner, (ebat.X - 0.01,
                // 0.01).
                Vec2 sagAlt = IcCerc()[1];
                // First pass: a PafAlan built from the text height and EkBil serves only to learn
                // WdHepsi and HgHepsi. A null MinYazYuk falls back to PaftaEbat.DefAMinYazBoy, and
                // a null EkBil is replaced by an EkBilgi of four "-" strings.
                PaftaBilgiYer = new PaftaBil.PafAlan(ops?.MinYazYuk ?? PaftaEbat.DefAMinYazBoy, EkBil ?? new EkBilgi("-", "-", "-", "-"));
                // Second pass places that size so its right and bottom edges meet the corner. For
                // example, corner (0.41, 0.01) with width 0.18 and height 0.05 spans X 0.23 to
                // 0.41 and Y 0.01 to 0.06.
                PaftaBilgiYer = new PaftaBil.PafAlan(sagAlt.X - PaftaBilgiYer.WdHepsi, sagAlt.X, sagAlt.Y, sagAlt.Y + PaftaBilgiYer.HgHepsi, PaftaBilgiYer);
                // Must come after the placement, because PaftaBilgiOlustur draws inside alan's
                // edges. It reads Blocks[0] for the scale row, so blocks should already be in
                // place.
                PaftaBilgiBlogu = PaftaBilgiOlustur(AEC.Format, ops, EkBil, PaftaBilgiYer);
                // Each title box entity is added to this sheet's collection so that it is drawn
                // with the sheet.
                foreach (Entity e in PaftaBilgiBlogu.Entities) AEC.Entities.Add(e);
                tanimNok = Vec2.zero;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2[] IcCerc()
            {
                // The inner frame stands 20 mm off the left edge (for binding) and 10 mm off the
                // others.
                double sol = 0.02, ara = 0.01;
                // Corners run bottom-left, bottom-right, top-right, top-left, and callers index
                // them by that order. For example, ebat (0.42, 0.297) gives (0.02,0.01),
                // (0.41,0.01), (0.41,0.287) and (0.02,0.287).
                return new Vec2[] { new Vec2(sol, ara), new Vec2(ebat.X - ara, ara), new Vec2(ebat.X - ara, ebat.Y - ara), new Vec2(sol, ebat.Y - ara) };
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Vec2 EbatTemiz()
            {
                Vec2[] ic = IcCerc();
                // Top-right minus bottom-left, which is ebat less 0.03 in X and 0.02 in Y; for
                // example, (0.42, 0.297) gives (0.39, 0.277).
                return ic[2] - ic[0];
            }

            public Vec2 EbatDis
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return ebat;
                }
            }


            /// <summary>
            /// Height of the title block, which the blocks keep clear of.
            /// </summary>
            internal double BaslikYuk => new PaftaBil.PafAlan(ops?.MinYazYuk ?? PaftaEbat.DefAMinYazBoy, EkBil ?? new EkBilgi("-", "-", "-", "-")).HgHepsi;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void BoyutAyarla(double genislik, double yukseklik)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void BlokYerlestir(CizimBlok blok, Vec2 nokta, double deger)
            {
            }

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

            [MethodImpl(MethodImplOptions.NoInlining)]
            private PaftaBilgi PaftaBilgiOlustur(DrawingFormats format, CizimOpsAlt ops, EkBilgi ekBilgi, PaftaBil.PafAlan alan)
            {
                // A box of rows: firm, project, subject, sheet and scale, each written left in its
                // row.
                PaftaBilgi blk = new PaftaBilgi(format);
                Layer lay = ops?.drst?.LayPafta;
                // Text height, with the same fallback that RecalcBndTanim uses when sizing the
                // area.
                double h = ops?.MinYazYuk ?? PaftaEbat.DefAMinYazBoy;
                // Uses the first block's scale, or 1 on a sheet with no blocks; the Blocks getter
                // never yields null.
                double olcek = Blocks.Count == 0 ? 1 : Blocks[0].Olcek;
                // Five rows from top to bottom. The scale row writes 1/n, where n is 1/olcek
                // rounded; for example, olcek 0.02 gives "1/50".
                string[] satir =
                {
                    string.Join(" ", ekBilgi.FirmKelime),
                    ekBilgi.ProjeKelime[0],
                    ekBilgi.CizimKonu,
                    PIsim + " / " + Name,
                    "1/" + System.Math.Round(1 / olcek)
                };
                // Outline of the whole title area, drawn on the same layer as the sheet frames.
                blk.AEC.PoliLines.Add(alan.KoseNoktalari(), true).Layer = lay;
                // The area's height is split equally among the rows; for example, 0.05 over five
                // rows gives 0.01 each.
                double satirYuk = (alan.Ust - alan.Alt) / satir.Length;
                for (int i = 0; i < satir.Length; i++)
                {
                    // y is the bottom of row i counted from the top, so row 0 spans Ust - satirYuk
                    // up to Ust.
                    double y = alan.Ust - (i + 1) * satirYuk;
                    // Each row but the first gets a divider on its top edge; the first row's top
                    // edge is already part of the outline.
                    if (i > 0) blk.AEC.AddLine(new Vec2(alan.Sol, y + satirYuk), new Vec2(alan.Sag, y + satirYuk)).Layer = lay;
                    // BottomLeft justification makes this point the text's lower-left corner. The
                    // text sits half a height in from the left and centred in its row: with
                    // satirYuk 0.01 and h 0.0025, it starts 0.00375 above the row bottom.
                    Text t = blk.AEC.AddText(new Vec2(alan.Sol + h / 2, y + (satirYuk - h) / 2), satir[i]);
                    // Text.Height is a float, so the double height is narrowed here.
                    t.Height = (float)h;
                    t.Just = Text.Justify.BottomLeft;
                    t.TextStyle = txtHar;
                    t.Layer = lay;
                }
                return blk;
            }
        }
    }
}
