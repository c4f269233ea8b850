/*
 * ArrayCaprazZigzag extends ArrayFrame with its own visibility and direction fields and overrides
 * the segment-point hook.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameArray
{
    public class ArrayCaprazZigzag : ArrayFrame
    {

        private bool FirstVisible;
        private bool LastVisible;
        private CaprazYon yön;
        private CaprazYonDegisim yöndeğişim;
        /// <summary>
        /// Returns null instead of a point array.
        /// </summary>
        protected override Vector3d[] GetSegmentPointsInner()
        {

           



            return null;
        }


    }
}
