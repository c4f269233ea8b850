using ZENTEZO.Structures;
using System.Numerics;
using System.Windows;
using System.Windows.Media.Media3D;
using UnitConversionLib;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Saving.Dets
{
    public partial class DetailElementConnectivity
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBeambasePlate(BeamBasePlate[] clipangles)
        {
        }
    }
}
