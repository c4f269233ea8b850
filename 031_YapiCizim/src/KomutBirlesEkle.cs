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
        #region GENERALALL

        #region CLASSES
        private class KomutBirlesEkle : ControlBos
        {
            internal KomutBirlesEkle(IDrawingEditor editor) : base(editor) { }

            /// <summary>
            /// Omitting the argument passes false, so a plain Birlestir() call is the same as
            /// Birlestir(false); true must be passed explicitly.
            /// </summary>
            void Birlestir(bool tumu = false) { }

            public override void MouseDown(Vec2 nokta, MouseInfo fare) { }

            public override void MouseMove(Vec2 nokta, CizimBlok blok, float olcek, IDrawingEditor editor) { }

            public override List<ScreenObjs> OnScrnObjs()
            {
                return null;
            }
        }
        #endregion CLASSES
        #endregion GENERALALL
    }
}
