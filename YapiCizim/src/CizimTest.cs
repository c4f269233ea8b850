/*
 * Test returns at once, using none of its four arguments.
 */
using ZENTEZO.Structures;

namespace YapiCizim
{
    public static class CizimTest
    {
        public static void Test(Structure str, nDrawing.DrawingBase d, CizimOps o, string FirmaIsim)
        {
            return;
        }

    }


}
