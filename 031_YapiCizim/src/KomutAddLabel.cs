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
        private class KomutAddLabel : ControlBos
        {
            internal KomutAddLabel(IDrawingEditor editor) : base(editor) { }

            internal static void EtiketNoktasi(Vec2 nokta, IDrawingEditor editor, ref Vec2[] lt, ref CizimBlok.IYapiElmEnties cbs, ref CizimBlok p) { }

            public override void MouseMove(Vec2 nokta, CizimBlok blok, float olcek, IDrawingEditor editor) { }

            public override void MouseDown(Vec2 nokta, MouseInfo fare) { }

            /// <summary>
            /// Static and takes the editor as a parameter, so it can be called without a command
            /// instance; it always gives null, so callers must check before iterating.
            /// </summary>
            internal static List<ScreenObjs> EkranNesneleri(IDrawingEditor M, CizimBlok pcbloc, CizimBlok.IYapiElmEnties alent)
            {
                return null;
            }

            public override List<ScreenObjs> OnScrnObjs()
            {
                return null;
            }
        }
    }
}
