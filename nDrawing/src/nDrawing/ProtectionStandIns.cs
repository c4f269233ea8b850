// Plain stand-ins for classes of the protection tool that the drawing code calls under random
// names and that no file defines. They hide nothing and do nothing: the values are empty and the
// calls return at once.
namespace nDrawing
{
    internal static class Pvt
    {
        internal static class SpaceN
        {
            internal static readonly string[] iK6 = null;
        }
    }

    internal static class nLine
    {
        internal static void Fc7(string s)
        {
        }
    }

    public partial class DrawingBase
    {
        internal static class dmyx_Old
        {
            internal static readonly string LByRabdd = null;
            internal static readonly string LByRlyre = null;
        }
    }
}

namespace nDrawing
{
    internal static class tm
    {
        internal static double u9YLb38BRNl() => 0;
        internal static Genel.Vec2 Sip4cyaq2h() => default;
    }
}
