/*
 * Writes the settings of a set of connection details as text groups and reads one group back onto
 * a detail. SaveDetailsSettings puts the given writer into the static writer field. It then
 * writes, for each detail, a header line through WriteDetailId, its elements' settings and a blank
 * line, and flushes once at the end. ReadDetailsSettings picks the first group whose header parses
 * to the detail's runtime type, applies the header while keeping the detail's IdNum, rebuilds its
 * parts, and reads the part settings with DetailElementSaverReferences.IsUseForSettings switched
 * on. WriteDetailId relies on the static writer, so it works only after SaveDetailsSettings has
 * set it.
 */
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
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ZENTEZO.Structures.Saving.Dets
{
    /// <summary>
    /// Saves and reads connection detail settings, with one Write and one Read method per
    /// connection type.
    /// </summary>
    public partial class DetailSettingSavercs
    {
		#region Settings
		/// <summary>
		/// NoInlining keeps this method as its own stack frame, so the JIT never folds it into
		/// callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveDetailsSettings(DetailBase[] details, StringDataWriter writerrrr)
        {
            // Each detail's values, then its parts', without the members they join: one data group
            // a detail.
            writer = writerrrr;
            // Each pass makes one group of header line, element settings and blank line; the
            // header is what ReadDetailsSettings later matches on to find the group again.
            foreach (var detail in details)
            {
                // The header goes first because the reader takes the first line of a group as its
                // header.
                WriteDetailId(detail);
                // Empty CutFrame and CutMain arrays are passed, so the part writer is given only
                // the elements that GetAllElements returns.
                DetailElementSaverReferences.WriteDetailPartSettingsPart(detail.GetAllElements(), new CutFrame[0], new CutMain[0], writer);
                // The empty line closes the group and keeps one detail's lines apart from the
                // next.
                writer.WriteLine(string.Empty);
            }
            // The flush runs once after all details, and also runs when the details array is
            // empty.
            writer.Flush();
        }

        /// <summary>
        /// The settings saved for a detail of the detail's type (the first such data group) go
        /// onto it: its values, then its parts, laid out again on its members, get theirs.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadDetailsSettings(string[] datas, DetailBase readinfodetail = null)
        {
            // Example: with datas {"H1\nA\nB", "H2\nC"}, where H2 parses to the detail's type and
            // H1 to another type or to null, lines becomes {"H2", "C"}. GetType is called on
            // readinfodetail, so a detail must be given. A group whose header does not parse is
            // passed over through the ?. on Parse's result.
            var lines = datas.Select(g => g.Split('\n')).FirstOrDefault(g => SaveGroupInfos.Parse(g[0], null)?.Type == readinfodetail.GetType());
            // When no group has this type, the detail is left as it was.
            if (lines == null)
                return;
            // The detail keeps its own id in the model; the saved one is the other detail's.
            var id = readinfodetail.IdNum;
            // The header is parsed a second time here, and SetTo copies its values onto the
            // detail; the IdNum is restored on the next line because it was overwritten along with
            // the rest.
            SaveGroupInfos.Parse(lines[0], null).SetTo(readinfodetail);
            readinfodetail.IdNum = id;
            // The parts are rebuilt from the values just applied before any part lines are read,
            // so those lines meet parts laid out for the restored settings.
            readinfodetail.SetParts();
            // This static flag is switched on only around this one read and turned back off right
            // after, so reads outside this method see it off.
            DetailElementSaverReferences.IsUseForSettings = true;
            // The whole group goes in, header line included, along with the detail whose parts
            // were just rebuilt.
            DetailElementSaverReferences.ReadDetailPartSettingsPart(lines, readinfodetail);
            DetailElementSaverReferences.IsUseForSettings = false;
        }

		#region Connection
		/// <summary>
		/// Each connection type has a Write method that takes an array of that type and a Read
		/// method that takes saved lines as strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteConnectionCf2(ConnectionCF2[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadConnectionCf2(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteShearStud(ShearStudsDetail[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadShearStud(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteConnectionCfhac(ConnectionCFHac[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadConnectionCfhac(string[] datas)
		{
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteConnectionWeldedGusset2(ConnectionWeldedGusset2[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadConnectionWeldedGusset2(string[] datas)
		{
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionCfbox(ConnectionCFBox[] connections)
        {
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadConnectionCfbox(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Writeweakaxisendplate(ConnectionWeakDirAlın1[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Readweakaxisendplate(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Writeweakaxisendplatewelded(ConnectionWeakDirAlınWelded[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void readweakaxisendplatewelded(string[] datas)
		{
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteHaunchCornerConnection(ConnectionHaunchCorner[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadHaunchCornerConnection(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteHaunchCornerWeldedConnection(ConnectionHaunchCornerWelded[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadHaunchCornerWeldedConnection(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteTrussColumnTopConnection(TrussColumnTopConnection[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadTrussColumnTopConnection(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteStiffneerDetail(FrameStiffenerDetail[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadStiffneerDetail(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteFoundationCircleGusset(ConnectionCFCircleGusset[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadFoundationCircleGusset(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteSplicepipeconnection(BeamBeamSpliceEndPlateBoltPipeGusset[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadSplicepipeconnection(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteTrussColumnTopConnectionPipe(TrussColumnTopConnectionPipe[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadTrussColumnTopConnectionPipe(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteTrussConcreteColumnTopConnection(TrussConcreteColumnTopConnection[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadTrussConcreteColumnTopConnection(string[] datas)
		{
		}

		//Truss Double Colum

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteTrussDoubleRectangleColumnTopConnection(TrussColumnTwoRectangleTopConnection[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadTrussDoubleRectangleColumnTopConnection(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteTrussDoubleColumnTopConnection2(TrussColumnTwoTopConnection2[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadTrussDoubleColumnTopConnection2(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteTrussDoubleConcreteColumnTopConnection(TrussConcreteColumnTwoTopConnection[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadTrussDoubleConcreteColumnTopConnection(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteTrussDoubleColumnTopConnection(TrussColumnTwoTopConnection[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadTrussDoubleColumnTopConnection(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteColumnToBeamhaunchdoubleplate(ConnectionColumnToBeamHaunchDoublePlate[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadColumnToBeamhaunchdoubleplate(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteColumnToBeamhaunch(ConnectionColumnToBeamHaunch[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadColumnToBeamhaunch(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteBeamconcretebaseplate(SteelBeamConcreteBasePlate[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadBeamconcretebaseplate(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteBeamBeamFinPlate(BeamBeamFinPlate[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadBeamBeamFinPlate(string[] datas)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteColumnToBeamDouble1(ConnectionColumnToBeamDouble1[] connections)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadColumnToBeamDouble1(string[] datas)
		{
		}
		#endregion

		#region Details
		/// <summary>
		/// Writes the group header, SaveGroupInfos.Create(detail, null) followed by a line end,
		/// through the static writer that SaveDetailsSettings sets first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteDetailId(DetailBase detail)
        {
            writer.Write(SaveGroupInfos.Create(detail, null) + Environment.NewLine);
        }

        /// <summary>
        /// The writer the settings are written with while SaveDetailsSettings runs.
        /// </summary>
        private static StringDataWriter writer;

		[MethodImpl(MethodImplOptions.NoInlining)]
        private static T GetDetail<T>(string[] data, out int index) where T : DetailBase
        {
            // An out parameter must be assigned on every path before the method returns.
            index = 0;
            return default(T);
        }
		#endregion
		#endregion
		/// <summary>
		/// All members of this class here are static, so an instance carries none of their state,
		/// the writer field included.
		/// </summary>
		public DetailSettingSavercs() { }
	}
}
