// Plain stand-in for the class of the protection tool whose members the document code names
// under random names (for its hidden messages) and that no file defines. It hides nothing: the
// members hold no text.
namespace nDocument
{
    internal static class ex
    {
        internal static readonly string AS3QODRE = null;
        internal static readonly string ASDDAFZHLERb = null;
        internal static readonly string BFQ1QZMQXOZFgQ = null;
        internal static readonly string BGEPOWSMC = null;
        internal static readonly string BuffAdd2ParidebğilBF = null;
        internal static readonly string QUIRYIWMXCFET = null;
        internal static readonly string SXJGTHM = null;
        internal static readonly string UOYKUOU = null;
        internal static readonly string URKTI3TQLETGU1 = null;
    }
}

namespace Genel.Structures
{
    /// <summary>
    /// Stand-in for the protection tool's value holder that the viewer reads its default font size
    /// from: the size the viewer writes with.
    /// </summary>
    internal enum MvrLvvEmQd0_STA
    {
        _default = 10,
    }
}
