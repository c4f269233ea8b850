// Stand-in: the old line's main form (MyProject.MainForm) is not in this code; CreateGLC() gives a plain new GLControl2.
using Genel;

namespace SonluEleman
{
    /// <summary>
    /// Ana program: grafik anlık görüntüleri için çizim kontrolü üretir. Eski modüllerin ana
    /// penceresi bu yapıda yoktur; kontrol doğrudan oluşturulur.
    /// </summary>
    internal static class MyProject
    {
        internal static class MainForm
        {
            /// <summary>Yeni bir OpenGL çizim kontrolü.</summary>
            internal static GLControl2 CreateGLC() => new GLControl2();
        }
    }
}
