/*
 * Adds a dimension from three left clicks, counted in Adim: the first picks the block under the
 * point and the first point, the second picks the second point, and the third picks the place of
 * the line. Points are kept in the block's coordinates, projected on the line through the two
 * points and on its normal, and passed to ActAddDim through Undo. The texts of the dimensions made
 * are then set to the measured length.
 */
using System;
using Genel;
using nDrawing;
using static Genel.WpfOglControl;
using static nDrawing.CadEditor;
using static nDrawing.CadEditor.EditorControl;
using System.Collections.Generic;
using static YapiCizim.CizimOps;

namespace YapiCizim
{
    internal partial class DrawingEditor : IDrawingEditor
    {
        #region GENERALALL

        #region CLASSES
        /// <summary>
        /// Three clicks add a dimension to the block under the first: its first point, its second
        /// point, and where its line goes; it shows the model length in mm, as the drawing's own
        /// dimensions do.
        /// </summary>
        private class KomutOlcuEkle : ControlBos
        {
            /// <summary>
            /// The picked points, in the block's coordinates.
            /// </summary>
            Vec2 Nokta1, Nokta2;

            internal KomutOlcuEkle(IDrawingEditor editor) : base(editor) { }

            public override void MouseDown(Vec2 nokta, MouseInfo fare)
            {
                // Any button but the left one cancels the command.
                if (fare.Button != MouseButton.Left)
                {
                    FinishCurrent();
                    return;
                }
                if (Adim == 1)
                {
                    // The block found here is used for the second and third clicks too.
                    blok = ((DrawingEditor)editor).BlokBul(nokta);
                    if (blok == null)
                    {
                        Mesaj = "Ölçülecek çizim yok";
                        return;
                    }
                    Nokta1 = CizimBlok.Koordinat_Deg_Bl_Pf(nokta, blok);
                    Adim++;
                }
                else if (Adim == 2)
                {
                    Nokta2 = CizimBlok.Koordinat_Deg_Bl_Pf(nokta, blok);
                    // A second point on top of the first leaves Adim at 2, so paralel below never
                    // comes from a zero-length vector.
                    if (Nokta1.Uzaklik(Nokta2) > 1e-9) Adim++;
                }
                else if (Adim == 3)
                {
                    Vec2 paralel = (Nokta2 - Nokta1).NormalisedVal();
                    Vec2 dik = new Vec2(-paralel.Y, paralel.X);
                    Vec2 yer = CizimBlok.Koordinat_Deg_Bl_Pf(nokta, blok);
                    // With Nokta1 (0,0) and Nokta2 (3,4), paralel is (0.6,0.8) and dik is
                    // (−0.8,0.6); the positions along the line are 0 and 5, and the line's offset
                    // is the projection of yer on dik.
                    var act = new Actions.ActAddDim(paralel, dik, new List<double> { Vec2.DotPr(Nokta1, paralel), Vec2.DotPr(Nokta2, paralel) }, null,
                        Vec2.DotPr(yer, dik), Vec2.DotPr(Nokta1, dik), editor.Format.Layers[editor.ActiveLayerNo], editor.Format.DimStyles[editor.ActiveDimStyleNo], blok);
                    editor.Undo(act, true);
                    foreach (Dimension d in act.Olculer)
                        d.Text = Math.Round((d.DefPoint2 - d.DefPoint1).Length / blok.Olcek * 1000).ToString();
                    FinishCurrent();
                }
            }

            public override void MouseMove(Vec2 nokta, CizimBlok blok, float olcek, IDrawingEditor editor)
            {
                editor.MouseMesaj = Adim == 1 ? "Ölçü: ilk noktayı seçiniz" : Adim == 2 ? "Ölçü: ikinci noktayı seçiniz" : "Ölçü: ölçü çizgisinin yerini seçiniz";
            }

            public override List<ScreenObjs> OnScrnObjs() { return OnScrnSnapIsaret(); }
        }
        #endregion CLASSES
        #endregion GENERALALL
    }
}
