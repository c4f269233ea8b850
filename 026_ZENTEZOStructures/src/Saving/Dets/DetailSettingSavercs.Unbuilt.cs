using ZENTEZO;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Connections.SteelConcreteConnections;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.Namings;
using System;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ZENTEZO.Structures.Saving.Dets
{
    public partial class DetailSettingSavercs
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteHaunchCornerConnection(ConnectionHaunchCorner[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteTrussDoubleRectangleColumnTopConnection(TrussColumnTwoRectangleTopConnection[] connections)
		{
		}
    }
}
