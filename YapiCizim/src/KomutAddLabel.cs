using Genel;
using static Genel.WpfOglControl;
using static nDrawing.CadEditor;
using static nDrawing.CadEditor.EditorControl;
using ZENTEZO.Structures.Connections.ConnectionParts;
using System.Collections.Generic;
using static YapiCizim.CizimOps;

namespace YapiCizim
{
    internal partial class DrawingEditor : IDrawingEditor
    {
        /// <summary>
        /// A click by a member drawn in a block writes its mark there, with a leader to the
        /// member; the command stays on for the next member until another button is pressed.
        /// </summary>
        private class KomutAddLabel : ControlBos
        {
            internal KomutAddLabel(IDrawingEditor editor) : base(editor) { }

            /// <summary>
            /// The block under the point, and of its members the one whose axis (lt) is nearest
            /// to it; cbs stays null when the block has no member.
            /// </summary>
            internal static void EtiketNoktasi(Vec2 nokta, IDrawingEditor editor, ref Vec2[] lt, ref CizimBlok.IYapiElmEnties cbs, ref CizimBlok p)
            {
                p = ((DrawingEditor)editor).BlokBul(nokta);
                if (p?.Frames == null) return;
                Vec2 n = CizimBlok.Koordinat_Deg_Bl_Pf(nokta, p);
                double enYakin = double.MaxValue;
                foreach (CizimBlok.FrameCizBil f in p.Frames)
                {
                    Vec2 a = f.Eksen[0], ab = f.Eksen[1] - f.Eksen[0];
                    double t = ab.Length < 1e-12 ? 0 : System.Math.Max(0, System.Math.Min(1, Vec2.DotPr(n - a, ab) / Vec2.DotPr(ab, ab)));
                    double u = (a + ab * t).Uzaklik(n);
                    if (u < enYakin)
                    {
                        enYakin = u;
                        lt = f.Eksen;
                        cbs = f;
                    }
                }
            }

            public override void MouseMove(Vec2 nokta, CizimBlok blok, float olcek, IDrawingEditor editor)
            {
                editor.MouseMesaj = "Etiket: elemanın yanına tıklayınız";
            }

            public override List<ScreenObjs> OnScrnObjs()
            {
                // The member the label would go to, outlined.
                Vec2[] lt = null;
                CizimBlok.IYapiElmEnties cbs = null;
                CizimBlok p = null;
                EtiketNoktasi(((DrawingEditor)editor).MouseMovePnt, editor, ref lt, ref cbs, ref p);
                return EkranNesneleri(editor, p, cbs);
            }

            public override void MouseDown(Vec2 nokta, MouseInfo fare)
            {
                // Any button but the left one ends the command.
                if (fare.Button != MouseButton.Left)
                {
                    FinishCurrent();
                    return;
                }
                Vec2[] lt = null;
                CizimBlok.IYapiElmEnties cbs = null;
                CizimBlok p = null;
                EtiketNoktasi(nokta, editor, ref lt, ref cbs, ref p);
                if (cbs == null)
                {
                    Mesaj = "Etiketlenecek eleman yok";
                    return;
                }
                blok = p;
                object eleman = ((CizimBlok.FrameCizBil)cbs).YapElm;
                editor.Undo(new ActAddLabel(lt[0], lt[1], CizimBlok.Koordinat_Deg_Bl_Pf(nokta, p), eleman, Metraj.MetrajYonet.PozIsim(eleman),
                    editor.Format.Layers[editor.ActiveLayerNo], editor.Format.TextStyles[editor.ActiveTextStyleNo], p, cbs), true);
            }

            /// <summary>
            /// Static and takes the editor as a parameter, so it can be called without a command
            /// instance: the outline of the member the label would go to, on the screen.
            /// </summary>
            internal static List<ScreenObjs> EkranNesneleri(IDrawingEditor M, CizimBlok pcbloc, CizimBlok.IYapiElmEnties alent)
            {
                List<ScreenObjs> ret = new List<ScreenObjs>();
                if (pcbloc == null || !(alent is CizimBlok.FrameCizBil f)) return ret;
                Vec2 a = f.Eksen[0] + pcbloc.Orjin, b = f.Eksen[1] + pcbloc.Orjin;
                ret.Add(new ScreenLine((float)a.X, (float)a.Y, (float)b.X, (float)b.Y));
                return ret;
            }
        }
    }
}
