/*
 * Keeps nothing from the plate passed in, refreshes nothing, and always reports a change.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Changes
{
    public class PartPlatePositionChanges : Changes
    {
        public PartPlatePositionChanges(PartPlate plate)
        {
        }
        public override bool IsChanged()
        {
            return true;
        }

        public override void UpdateInfo()
        {
        }
    }
}
