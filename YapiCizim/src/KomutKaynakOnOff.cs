/*
 * Toggles a weld mark from one click. It finds the block and the nearest member under the point
 * through KomutAddLabel.EtiketNoktasi, takes the member end nearer the click, and keys the mark by
 * block, member and end in the editor's KaynakIsaretleri. When that key already has a mark with
 * placed entities, an undoable Kaldir takes it off. Otherwise a new ActAddkayak for the first weld
 * at that end is stored under the key and added through Undo. The preview outlines the member with
 * KomutAddLabel.EkranNesneleri.
 */
using Genel;
using static Genel.WpfOglControl;
using static nDrawing.CadEditor;
using static nDrawing.CadEditor.EditorControl;
using ZENTEZO.Structures.Connections.ConnectionParts;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.StructureElements.Frames;
using static YapiCizim.CizimOps;

namespace YapiCizim
{
    internal partial class DrawingEditor : IDrawingEditor
    {
        #region GENERALALL

        #region CLASSES
        /// <summary>
        /// One click by the end of a member drawn in a block: the mark of the first weld of the
        /// connection at that end goes on the sheet, or, when it is there, comes off.
        /// </summary>
        private class KomutKaynakOnOff : ControlBos
        {
            internal KomutKaynakOnOff(IDrawingEditor editor) : base(editor) { }

            public override void MouseMove(Vec2 nokta, CizimBlok blok, float olcek, IDrawingEditor editor)
            {
                editor.MouseMesaj = "Kaynak: elemanın kaynaklı ucuna tıklayınız";
            }

            public override void MouseDown(Vec2 nokta, MouseInfo fare)
            {
                if (fare.Button != MouseButton.Left)
                {
                    FinishCurrent();
                    return;
                }
                DrawingEditor ed = (DrawingEditor)editor;
                Vec2[] lt = null;
                CizimBlok.IYapiElmEnties cbs = null;
                CizimBlok p = null;
                KomutAddLabel.EtiketNoktasi(nokta, editor, ref lt, ref cbs, ref p);
                if (!(((CizimBlok.FrameCizBil)cbs)?.YapElm is Frame fr) || ed.strHld?.Yapi == null)
                {
                    Mesaj = "Kaynağı gösterilecek eleman yok";
                    return;
                }
                Vec2 t = CizimBlok.Koordinat_Deg_Bl_Pf(nokta, p);
                // End 0 is the start of the axis; a click equally far from both ends takes the
                // start.
                int uc = t.Uzaklik(lt[0]) <= t.Uzaklik(lt[1]) ? 0 : 1;
                // The block is part of the key, so the same member drawn in two blocks can carry a
                // mark in each.
                var anahtar = (p, fr, uc);
                // A stored mark whose Eklenen is empty counts as absent: a new mark is made and
                // replaces it under the key.
                if (ed.KaynakIsaretleri.TryGetValue(anahtar, out ActAddkayak onceki) && onceki.Eklenen.Count != 0)
                {
                    editor.Undo(new ActAddkayak.Kaldir(onceki), true);
                    return;
                }
                // Connections are searched in the order UcBaglantilari gives them, and the first
                // weld found is used.
                Weld w = ed.UcBaglantilari(fr, uc == 0 ? fr.DrawStart : fr.DrawEnd).SelectMany(c => c.GetAllElements().OfType<Weld>()).FirstOrDefault();
                if (w == null)
                {
                    Mesaj = "Elemanın bu ucunda kaynak yok";
                    return;
                }
                blok = p;
                // The text is "a" followed by the fillet size if it is positive, else a1main,
                // rounded to one decimal: 5.04 gives a5. The chosen end comes first.
                ActAddkayak isaret = new ActAddkayak(lt[uc], lt[1 - uc], t, "a" + Math.Round(w.FilletSizeValue > 0 ? w.FilletSizeValue : w.a1main, 1), editor.Format.Layers[editor.ActiveLayerNo], editor.Format.TextStyles[editor.ActiveTextStyleNo], w, p, null);
                ed.KaynakIsaretleri[anahtar] = isaret;
                editor.Undo(isaret, true);
            }

            public override List<ScreenObjs> OnScrnObjs()
            {
                Vec2[] lt = null;
                CizimBlok.IYapiElmEnties cbs = null;
                CizimBlok p = null;
                KomutAddLabel.EtiketNoktasi(((DrawingEditor)editor).MouseMovePnt, editor, ref lt, ref cbs, ref p);
                return KomutAddLabel.EkranNesneleri(editor, p, cbs);
            }
        }
        #endregion CLASSES
        #endregion GENERALALL
    }
}
