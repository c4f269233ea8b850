using System.Runtime.CompilerServices;
using nDocument;
using ZENTEZO.Structures.FrameSections;

namespace KesitHesap
{
    public static partial class EC3FrameChk
    {
        public partial class ColdForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ColdForm(SectionContainer sec, BasincYonleri BasincYonu, float BasincCizgisiOrtayaUzaklik, ZENTEZO.Structures.StructureElements.Frames.Frame Frame, DocBase dbase) { var sp = sec.dijitalCiz(Frame.kesit?.rotation ?? 0, Frame.kesit?.offset ?? new Genel.Vec2f()); }
        }
    }
}
