using Genel;
using nDrawing;
using System;
using System.Collections.Generic;
using System.Linq;
using static nDrawing.CadEditor;

namespace YapiCizim
{
    /// <summary>
    /// The view's scale on the drawing being edited: pix5 is five screen pixels on the sheet, as
    /// the view last gave it.
    /// </summary>
    internal static class KesitHesabindaCizim
    {
        internal static double pix5;
    }

    internal partial class DrawingEditor
    {
        /// <summary>
        /// A block being edited (Blok), the group of it that is edited (Target), and where the
        /// edit's marks snap.
        /// </summary>
        internal partial class SelectHelper
        {
            [Flags]
            internal enum SnapTypes { none = 0, End = 1, Mid = 2, Inters = 4, Center = 8 }

            internal CizimBlok Blok;
            /// <summary>
            /// The text mover of the edited group.
            /// </summary>
            internal CizimBlok.MoveStickBil YazKay = new CizimBlok.MoveStickBil(0, null);
            internal Vec2[] Bnd => Blok.Bnd;

            /// <summary>
            /// The arrow-snap modes (the arrow from the definition point, the arrow to another
            /// block EdtOkBlok ending at InEditOkSnap), and the lamp's place being moved.
            /// </summary>
            internal bool EditOkSnap, EdtOkInSnap, OnOfAmpulYerDegErr;
            internal CizimBlok EdtOkBlok;
            internal Vec2 InEditOkSnap;
            internal Vec2[] SnapEditOk = new Vec2[2];

            /// <summary>
            /// What the marks snapped to, the move to the snap point, and the marks of the snap.
            /// </summary>
            internal SnapTypes Snap;
            internal Vec2 SnapPnt;
            internal List<Vec2> SnapIsaretler = new List<Vec2>();

            /// <summary>
            /// Whether the edit changed anything; the caret's place in the edited group's text, the
            /// text group being edited, and whether the minimum-design list is edited.
            /// </summary>
            internal bool EditDegisti;
            internal int GrupInd;
            internal CizimBlok.Grup EdtYazGrp;
            internal bool IsMinDes;

            /// <summary>
            /// The grips around a text: for each place of CizimBlok.YaziVar.En eight squares on a
            /// circle of radius 1 from the right counter-clockwise, and four more so that a text
            /// read right to left takes the same eight turned half a turn.
            /// </summary>
            static readonly Vec2[][] SelectShapeList = Enumerable.Range(0, Enum.GetValues(typeof(CizimBlok.YaziVar.En)).Length * 8 + 4)
                .Select(n => Tools2D.ShapeLib.Circle(8)[n % 8])
                .Select(c => FrmEditor.TanimSekli(new Vec2[] { c - new Vec2(0.1, 0.1), c + new Vec2(0.1, 0.1) }, false)[0]).ToArray();

            /// <summary>
            /// The outlines of the edited group's entities on the sheet; YaziCevre the outline of
            /// its texts when the mouse is on them, else null. Null when no group is edited.
            /// </summary>
            internal List<Vec2[]> GrupSec(Vec2 MouseMovePnt, out Vec2[] YaziCevre)
            {
                YaziCevre = null;
                if (!(Target is CizimBlok.Grup g)) return null;
                Vec2[] Cevre(IEnumerable<Entity> ents)
                {
                    Vec2[] e = { new Vec2(double.MaxValue, double.MaxValue), new Vec2(double.MinValue, double.MinValue) };
                    foreach (Entity ent in ents) Entity.AddExtremesTo(ref e, ent.Bounds());
                    return e[0].X > e[1].X ? null : FrmEditor.TanimSekli(new Vec2[] { e[0] + Blok.Orjin, e[1] + Blok.Orjin }, false)[0];
                }
                Vec2[] yazi = Cevre(g.Entities.OfType<Text>());
                if (yazi != null && Vec2.IsInside(MouseMovePnt, yazi)) YaziCevre = yazi;
                return g.Entities.Select(e => Cevre(new[] { e })).Where(c => c != null).ToList();
            }

            /// <summary>
            /// The edited group's outlines where it stands, and moved with its upper right corner
            /// to the mouse.
            /// </summary>
            internal List<Vec2[]>[] GrupSec_Kay(Vec2 MouseMovePnt, out Vec2[] YaziCevre)
            {
                List<Vec2[]> yer = GrupSec(MouseMovePnt, out YaziCevre);
                if (yer == null) return null;
                Vec2 kay = MouseMovePnt - (Blok.Orjin + ((CizimBlok.Grup)Target).SagUstNok);
                return new[] { yer, yer.Select(c => c.Select(p => p + kay).ToArray()).ToList() };
            }
        }
    }
}
