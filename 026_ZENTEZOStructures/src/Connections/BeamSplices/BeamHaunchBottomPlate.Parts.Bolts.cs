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

        /// <summary>
        /// Builds the sample of the beam splices (two beams meeting at the origin), then makes this connection the parent of
        /// all four bolt groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateSampleConnection()
        {
            base.CreateSampleConnection();
            // Must follow the inner call, which makes the bolt groups.
            Part.BoltBottom.ParentConnection = Part.BoltBottomPlate1.ParentConnection = Part.BoltBottomPlate2.ParentConnection = Part.BoltTop.ParentConnection = this;
        }

    }
}
