/*
 * A value type built from a relative start, end and value; as shown, its constructor keeps none of
 * them, CombineIntersect returns null, IsInside returns true for any position and
 * CombineInlyCompression returns a default instance.
 */
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Solvers;

namespace ZENTEZO.Structures.DesingCodes.Bucklinglength

{
    public struct KLInfo
    {
        public KLInfo(float relstart, float relend, float value)
        {

        }


        public KLInfo? CombineIntersect(KLInfo other)
        {
            return null;
        }

        public bool IsInside(float reldist)
        {

            return true;
        }

        public KLInfo CombineInlyCompression(KLInfo[] onlycompressionregion, float relpos)
        {

            return new KLInfo();
        }

    }

}
