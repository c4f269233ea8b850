
/*
 * Carries one angle tolerance, SameFrameSytemAngle, which the constructor sets and which defaults
 * to 5.
 */
namespace ZENTEZO.Structures.FrameSystems
{
    public class CreationOption
    {
        public float SameFrameSytemAngle = 5;
        public CreationOption(float sameframeangletolerance = 5)
        {
            SameFrameSytemAngle = sameframeangletolerance;
        }
    }
}
