// Plain stand-ins for the calls into random-named classes that no file defines: they belong to the
// protection tool the product was shipped through. Nothing is decoded; each does nothing.
namespace TeklaExport2018
{
    internal static class cDD7DB6359AF194
    {
        internal static void HKbDD7DDBA1BEC7A(byte[] data)
        {
        }
    }
}

namespace VbMrU0rbFQh1ssNUFk
{
    internal static class ncgDPqRughakjxRR1J
    {
        internal static void isNfDZwwFnK()
        {
        }
    }
}
