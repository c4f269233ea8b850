/*
 * Builds the bottom plate haunch joint's sample without the egimli sizes, then gives all four bolt
 * groups this joint as their parent.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public partial class BeamHaunchBottomPlate
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            CreateSampleConnectionInner(false);
            // Assigned right to left in one chain; the four bolt groups must already exist, or
            // this throws.
            Part.BoltBottom.Parent = Part.BoltBottomPlate1.Parent = Part.BoltBottomPlate2.Parent = Part.BoltTop.Parent = this;
        }

    }
}
