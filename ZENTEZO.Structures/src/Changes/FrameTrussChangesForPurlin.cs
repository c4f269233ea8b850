/*
 * Overrides refreshing without calling the base, so none of the frame values are captured, and
 * always reports a change.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Changes
{
    public class FrameTrussChangesForPurlin : FramePositionChanges
    {
        public override void UpdateInfo()
        {

        }
        public override bool IsChanged()
        {
            return true;
    }
    }
}
