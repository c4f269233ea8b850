using Genel;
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
        private class KomutOlcuEkle : ControlBos
        {
            internal KomutOlcuEkle(IDrawingEditor editor) : base(editor) { }

            public override void MouseDown(Vec2 nokta, MouseInfo fare) { }

            public override void MouseMove(Vec2 nokta, CizimBlok blok, float olcek, IDrawingEditor editor) { }

            /// <summary>
            /// Null, not an empty list, is returned; anything iterating the screen objects of this
            /// command must test for null first.
            /// </summary>
            public override List<ScreenObjs> OnScrnObjs() { return null; }
        }
        #endregion CLASSES
        #endregion GENERALALL
    }
}
