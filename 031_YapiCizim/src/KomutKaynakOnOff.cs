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
        private class KomutKaynakOnOff : ControlBos
        {
            internal KomutKaynakOnOff(IDrawingEditor editor) : base(editor) { }

            public override void MouseMove(Vec2 nokta, CizimBlok blok, float olcek, IDrawingEditor editor) { }

            public override void MouseDown(Vec2 nokta, MouseInfo fare) { }

            /// <summary>
            /// Gives null rather than an empty list, so the editor must check for null before
            /// drawing this command's screen objects.
            /// </summary>
            public override List<ScreenObjs> OnScrnObjs() { return null; }
        }
        #endregion CLASSES
        #endregion GENERALALL
    }
}
