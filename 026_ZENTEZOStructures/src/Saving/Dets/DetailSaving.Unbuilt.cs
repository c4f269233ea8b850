using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Connections.DoubleBeamColumn;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Connections.SpaceTrussConnections;
using ZENTEZO.Structures.Connections.Cranes;
using ZENTEZO.Structures.Connections.SteelConcreteConnections;
using ZENTEZO.Structures.Connections.BeamBeam;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.ColumnSplices;

namespace ZENTEZO.Structures.Saving.Dets
{
    public partial class DetailSaving
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrussPipe2Connection(TrussConnectionPipe2[] connections)
        {
         
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussConnectionPipe2[] ReadTrussPipe2Connection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnSideBoltedConnectionDouble(TrussColumnSideConnectionBoltedDouble[] cons)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnSideConnectionBoltedDouble[] ReadTrusColumnSideBoltedConnectionDouble(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnSideBoltedConnection(TrussColumnSideConnectionBolted[] cons)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnSideConnectionBolted[] ReadTrusColumnSideBoltedConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnSideBoltedPipeConnection(TrussColumnSideConnectionBoltedPipe[] cons)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnSideConnectionBoltedPipe[] ReadTrusColumnSideBoltedPipeConnection(string[] datas)
        {
            return null;
        }

    }
}
