using System;
using System.Linq;
using Genel;
using static Genel.WpfOglControl;
using static nDrawing.CadEditor;
using static nDrawing.CadEditor.EditorControl;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using static YapiCizim.CizimOps;

namespace YapiCizim
{
    internal partial class DrawingEditor : IDrawingEditor
    {
        #region GENERALALL

        #region CLASSES
        /// <summary>
        /// Two clicks: a member drawn in a block, by the end whose connection is wanted, then the
        /// place on the sheet; the connection's detail (its members and parts seen from the side
        /// of the member, at the join scale of the menu) goes there as a block of its own.
        /// </summary>
        private class KomutBirlesEkle : ControlBos
        {
            /// <summary>
            /// The member picked, the first click (by the end wanted) and the place of the detail,
            /// on the sheet, and the sheet.
            /// </summary>
            CizimBlok.FrameCizBil Secilen;
            Vec2 Tik, Yer;
            Pafta Paf;

            internal KomutBirlesEkle(IDrawingEditor editor) : base(editor) { }

            /// <summary>
            /// Omitting the argument passes false, so a plain Birlestir() call is the same as
            /// Birlestir(false): only the connection at the picked end of the member is drawn;
            /// with true, all the member's connections, side by side.
            /// </summary>
            void Birlestir(bool tumu = false)
            {
                DrawingEditor ed = (DrawingEditor)editor;
                Frame fr = Secilen.YapElm as Frame;
                if (fr == null || ed.strHld?.Yapi == null || ed.Ops == null) return;
                Vec2 t = CizimBlok.Koordinat_Deg_Bl_Pf(Tik, blok);
                ZENTEZO.Graphics.Vector3d uc = t.Uzaklik(Secilen.Eksen[0]) <= t.Uzaklik(Secilen.Eksen[1]) ? fr.DrawStart : fr.DrawEnd;
                List<DetailBase> baglantilar = ed.UcBaglantilari(fr, uc);
                if (!tumu && baglantilar.Count > 1) baglantilar.RemoveRange(1, baglantilar.Count - 1);
                Vec2 yer = Yer;
                foreach (DetailBase con in baglantilar)
                {
                    CizimBlok det = GenelCizim.GenelYerlesim3D(fr.DirectionY, fr.DirectionZ, ed.strHld, ed.Format, ed.Ops, null, con, ed.BirlesBuyutOran, ed.DuzKaynakBirles);
                    det.Name = "BİRLEŞİM " + con;
                    if (!ed.DuzMetrajBirles) det.Metraj = null;
                    Vec2[] bnd = det.CalcBounds();
                    det.Orjin = yer - bnd[0];
                    det.CerPnt = new List<Vec2> { bnd[0] + det.Orjin, new Vec2(bnd[1].X, bnd[0].Y) + det.Orjin, bnd[1] + det.Orjin, new Vec2(bnd[0].X, bnd[1].Y) + det.Orjin };
                    editor.Undo(new Actions.ActAddInnerBlock(det, Paf), true);
                    yer += new Vec2(bnd[1].X - bnd[0].X + 2 * ed.MinYaziYuks, 0);
                }
            }

            public override void MouseDown(Vec2 nokta, MouseInfo fare)
            {
                if (fare.Button != MouseButton.Left)
                {
                    FinishCurrent();
                    return;
                }
                if (Adim == 1)
                {
                    Vec2[] lt = null;
                    CizimBlok.IYapiElmEnties cbs = null;
                    CizimBlok p = null;
                    KomutAddLabel.EtiketNoktasi(nokta, editor, ref lt, ref cbs, ref p);
                    if (cbs == null)
                    {
                        Mesaj = "Birleşimi çizilecek eleman yok";
                        return;
                    }
                    blok = p;
                    Secilen = (CizimBlok.FrameCizBil)cbs;
                    Tik = nokta;
                    Paf = editor.Paftalar.FirstOrDefault(pf => pf.Blocks.Contains(p));
                    Adim++;
                }
                else if (Adim == 2)
                {
                    Yer = nokta;
                    Birlestir();
                    FinishCurrent();
                }
            }

            public override void MouseMove(Vec2 nokta, CizimBlok blok, float olcek, IDrawingEditor editor)
            {
                editor.MouseMesaj = Adim == 1 ? "Birleşim: elemanın birleşim ucuna tıklayınız" : "Birleşim: detayın yerini seçiniz";
            }

            public override List<ScreenObjs> OnScrnObjs()
            {
                return OnScrnSnapIsaret();
            }
        }
        #endregion CLASSES
        #endregion GENERALALL
    }
}
