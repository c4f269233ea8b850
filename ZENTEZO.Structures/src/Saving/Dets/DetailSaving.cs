/*
 * Writes each detail of a model as a text data group and rebuilds details from such groups.
 * SaveDetails stores the writer and the model's object list in static fields, then calls
 * WriteDetailBase for each detail in array order. Each group is the DETAIL header line, then the
 * detail's one-line record from SaveGroupInfos.Chain, then the part settings of its elements and
 * cuts. ReadDetails splits each incoming string into lines and keeps only the groups that start
 * with the header. It creates each detail from the type its record names, lets ReadDetailBase
 * apply the record, lay out the parts and read their settings, and then adds all details to the
 * structure at once. The writer, object list and counters are static fields shared by both paths,
 * so one save or load has to finish before another starts, and WriteDetailBase or ReadDetailBase
 * called on their own use whatever those fields were last set to.
 */
using ZENTEZO.Structures.Connections;
using GeneralConnection = ZENTEZO.Structures.Connections.GeneralConnection;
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
using ZENTEZO.Structures.Connections.ConnectionCuts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Saving.Dets
{
    /// <summary>
    /// Static class-level holder for writing and reading the detail section of the model's text
    /// data file, one Write/Read pair per connection or detail type.
    /// </summary>
    public partial class DetailSaving
    {  
        /// <summary>
        /// Static, so the value is shared by every save and load in the process rather than kept
        /// per call.
        /// </summary>
        private static int totaldetailcount;
        /// <summary>
        /// Static like the field above, so it is shared across all calls in the process.
        /// </summary>
        private static int currentdetailncount;

        /// <summary>
        /// NoInlining keeps this method as its own frame in stack traces and stops the JIT from
        /// merging it into callers; every method in this class carries the same attribute.
        /// </summary>
        /// <summary>
        /// The writer the details are written with while SaveDetails runs, and the model objects
        /// they name by their place.
        /// </summary>
        private static StringDataWriter writer;
        /// <summary>
        /// Set at the start of both SaveDetails and ReadDetails. WriteDetailBase passes it to
        /// SaveGroupInfos.Chain and ReadDetailBase passes it to SetTo, so records are written and
        /// read against this list. It stays set after either call returns, and ReadDetails replaces
        /// it with the list of the structure being loaded.
        /// </summary>
        private static IList<object> modelobjects;

        /// <summary>
        /// The line each detail's data starts with.
        /// </summary>
        const string detailheader = "DETAIL";

        /// <summary>
        /// Each detail is one data group (WriteLine ends it): the header, its own record, then
        /// its parts', connectors' and cuts'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveDetails(DetailBase[] details , StringDataWriter stringwriter)
        {
            // Stored before any detail is written because WriteDetailBase has no writer parameter
            // and writes through this field. It is not cleared afterwards, so a later
            // WriteDetailBase call made outside SaveDetails writes to the last writer given here.
            writer = stringwriter;
            // The object list comes from the Structure of the first detail whose Structure is not
            // null. If the array is empty or no detail has one, null is passed to ModelObjects.
            // One list serves every detail, so details belonging to different structures would all
            // be written against the first one's objects. A null details array throws
            // ArgumentNullException from Select.
            modelobjects = DetailElementSaverReferences.ModelObjects(details.Select(d => d.Structure).FirstOrDefault(s => s != null));
            // Both the loop bound and the loop index live in the static counter fields, so they
            // keep their last values after the loop. With three details, currentdetailncount ends
            // at 3 and the groups come out in the order 0, 1, 2.
            totaldetailcount = details.Length;
            for (currentdetailncount = 0; currentdetailncount < totaldetailcount; currentdetailncount++)
                WriteDetailBase(details[currentdetailncount]);
            // Flush runs once, after the last group. If a WriteDetailBase call throws, the loop
            // stops and this line is not reached.
            writer.Flush();
        }
        /// <summary>
        /// The details of the data groups SaveDetails wrote made again in the model, on its
        /// members at the saved places, with their parts laid out and given the saved values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DetailBase[] ReadDetails( string[] datas, Structure yapı , int startyüzde, int endyüzde)
        {
            // The list is built from the structure being loaded before any record is parsed,
            // because ReadDetailBase resolves each record against it through SetTo.
            modelobjects = DetailElementSaverReferences.ModelObjects(yapı);
            // Each data string is split on '\n' and a trailing '\r' is trimmed from every line, so
            // text written with Environment.NewLine gives the same lines whether that is "\r\n" or
            // "\n". Split returns at least one element, so g[0] exists even for an empty string,
            // which is then dropped because "" is not the header. The comparison is an exact
            // ordinal match: "DETAIL\r\nrecord\r\npart" becomes ["DETAIL","record","part"] and is
            // kept, while a group starting with "Detail" or "OTHER" is skipped. A null datas
            // throws ArgumentNullException.
            var groups = datas.Select(g => g.Split('\n').Select(l => l.TrimEnd('\r')).ToArray()).Where(g => g[0] == detailheader).ToArray();
            // The result array is sized by the kept groups only, so its indexes follow the groups,
            // not datas. With no matching group the array is empty and the loop body never runs.
            totaldetailcount = groups.Length;
            var details = new DetailBase[totaldetailcount];
            for (currentdetailncount = 0; currentdetailncount < totaldetailcount; currentdetailncount++)
            {
                // Skip(1) drops the header, so lines[0] is the detail's own record, the same index
                // ReadDetailBase parses. A group holding only the header leaves lines empty, and
                // lines[0] then throws IndexOutOfRangeException.
                var lines = groups[currentdetailncount].Skip(1).ToArray();
                // The record is parsed here only for its Type and is parsed again in
                // ReadDetailBase for its values. Passing true to Activator.CreateInstance allows a
                // non-public parameterless constructor, so the named type needs a parameterless
                // constructor of any access or MissingMethodException is thrown. It must also
                // derive from DetailBase, or the cast throws InvalidCastException.
                details[currentdetailncount] = (DetailBase)Activator.CreateInstance(SaveGroupInfos.Parse(lines[0], null).Type, true);
                // Structure is set before ReadDetailBase, so the detail already belongs to the
                // loaded structure when its record, members and parts are applied.
                details[currentdetailncount].Structure = yapı;
                ReadDetailBase(details[currentdetailncount], lines);
                // Progress uses integer arithmetic with the multiplication first. For startyüzde
                // 40, endyüzde 60 and 3 groups the reports are 40+20*1/3=46, then 40+20*2/3=53,
                // then 40+20*3/3=60, so the last report equals endyüzde. The divisor cannot be
                // zero because the loop body only runs when totaldetailcount is at least 1.
                Tools.ProgressReportManager.RaiseInfoProgress("DETAILS", startyüzde + (endyüzde - startyüzde) * (currentdetailncount + 1) / totaldetailcount, false);
            }
            // All details are handed to the structure in one call, after every group has been
            // read. If any group throws, the exception leaves before this line and none of the
            // details read so far are added.
            yapı.AddDetails(details);
            // The returned array is the same instance passed to AddDetails, in the order of the
            // kept groups.
            return details;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteGeneralAnchorConnection(GeneralConnection.GeneralAnchorConnection[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeneralConnection.GeneralAnchorConnection[] ReadGeneralAnchorConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteGeneralBoltConnection(GeneralConnection.GeneralBoltConnection[] connections)
        {
         
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeneralConnection.GeneralBoltConnection[] ReadGeneralBoltConnection(string[] datas)
        {
            return null;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteGeneralWeldConnection2(GeneralConnection.CutWeldConnection2[] connections)
        {
         
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeneralConnection.CutWeldConnection2[] ReadGeneralWeldConnection2(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteGeneralWeldConnection(GeneralConnection.CutWeldConnection[] connections)
        {         
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeneralConnection.CutWeldConnection[] ReadGeneralWeldConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSolidWeldConnection(GeneralConnection.SolidWeldConnection[] connections)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeneralConnection.SolidWeldConnection[] ReadSolidWeldConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSimpleWeldConnection(GeneralConnection.GeneralWeldConnection[] connections)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GeneralConnection.GeneralWeldConnection[] ReadSimpleWeldConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnTopPlateRadialDetail(ColumnTopPlateRadialDetail[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ColumnTopPlateRadialDetail[] ReadColumnTopPlateRadialDetail(string[] datas)
        {
            return null;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnTopPlateDetail(ColumnTopPlateDetail[] connections)
        {
         
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ColumnTopPlateDetail[] ReadColumnTopPlateDetail(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceTwoSide2Connection(BraceConnectionTwoSide2[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionTwoSide2[] readBraceTwoSide2Connection(string[] datas)
        {
            return null;
        }       
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceTwoSide2Connectionwelded(BraceConnectionTwoSide2Welded[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionTwoSide2Welded[] readBraceTwoSide2Connectionwelded(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceTwoSideConnection(BraceConnectionTwoSide[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionTwoSide[] ReadBraceTwoSideConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceTwoSidePipeConnection(BraceConnectionTwoSidePipe[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionTwoSidePipe[] ReadBraceTwoSidePipeConnection(string[] datas)
        {
            return null;
        } 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceCornerPlateConnection(BraceCornerConnectionPlate[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceCornerConnectionPlate[] ReadBraceCornerPlateConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionTwoFrame[] readBraceCornerConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBracetwoFrameConnectionWelded(BraceConnectionTwoFrameWelded[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionTwoFrameWelded[] ReadBracetwoFrameConnectionWelded(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBracetwoFrameConnection(BraceConnectionTwoFrame[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionTwoFrame[] ReadBracetwoFrameConnection(string[] datas)
        {
            return null;
        }


        /// <summary>
        /// The key is passed in so one method can serve several brace types that share
        /// ConnectionBraceBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceConnectionBaseGeneral(string key,  ConnectionBraceBase[] connections)
        {
        }
        /// <summary>
        /// The new() constraint lets this method construct each T itself, so T must have a public
        /// parameterless constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T[] ReadBraceConnectionBaseGeneral<T>(string key, string[] datas) where T : ConnectionBraceBase, new()

        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceEndConnection(BraceConnectionEnd[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionEnd[] ReadBraceEndConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceTwoFramePipeConnection(BraceConnectionTwoFramePipe[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionTwoFramePipe[] ReadBraceTwoFramePipeConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceEndPipeConnection( BraceConnectionEndPipe[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionEndPipe[] ReadBraceEndPipeConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceEndPipe2Connection(BraceConnectionEndPipe2[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BraceConnectionEndPipe2[] ReadBraceEndPipe2Connection(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrussSplieEndplateBoltedConnection(TrussSpliceEndPlate[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussSpliceEndPlate[] ReadTrussSplieEndplateBoltedConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrussBoltConnection(TrussConnectionBolted[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussConnectionBolted[] readTrussBoltConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrussTwoSideConnection(TrussConnectionTwoSide[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussConnectionTwoSide[] ReadTrussTwoSideConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrussConnection(TrussConnection[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussConnection[] ReadTrussConnection(string[] datas)
        {
            return null;
        }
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
        private static void WriteTrussPipeConnection(TrussConnectionPipe[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussConnectionPipe[] ReadTrussPipeConnection(string[] datas)
        {
            return null;
        }

        /// <summary>
        /// This takes a single connection, not an array, so it serves the shared base part of each
        /// crane connection type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteCraneConnectionBase(ConnectionCraneBase con)
        {
         
        }        
        /// <summary>
        /// This returns an int, unlike the array readers, and fills the connection passed in rather
        /// than creating one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadCraneConnectionBase(ConnectionCraneBase con, string[] datas)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteCrane1Connection(ConnectionCrane1[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCrane1[] ReadCrane1Connection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteCrane2Connection(ConnectionCrane2[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCrane2[] ReadCrane2Connection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteCraneConnection (ConnectionCrane[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCrane[] ReadCraneConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void  WriteCranedoublestifConnection(ConnectionCraneDouble[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCraneDouble[] ReadCranedoublestifConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinPlateConnection(PurlinConnectionPlate[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionPlate[] ReadPurlinPlateConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinDoublePlateConnection(PurlinConnectionDoublePlate[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionDoublePlate[] readPurlinDoublePlateConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void  WritePurlinFramePartConnection(PurlinConnectionFramePart[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionFramePart[] readPurlinFramePartConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinDoubleFramePartConnection(PurlinConnectionDoubleFramePart[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionDoubleFramePart[] ReadPurlinDoubleFramePartConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinSpaceConnection(SpaceTrussPurlinSingle[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SpaceTrussPurlinSingle[] ReadPurlinSpaceConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinSpaceConnectionDouble(SpaceTrussPurlinDouble[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SpaceTrussPurlinDouble[] ReadPurlinSpaceConnectionDouble(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void  WritePurlinCleatConnection(PurlinConnectionCleatPlate[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionCleatPlate[] ReadPurlinCleatConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinCleatBoltConnection(PurlinConnectionCleatPlateBolt[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionCleatPlateBolt[] ReadPurlinCleatBoltConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinDoubleCleatConnection(PurlinConnectionDoubleCleatPlate[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionDoubleCleatPlate[] ReadPurlinDoubleCleatConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinDoubleCleatBoltConnection(PurlinConnectionDoubleCleatPlateBolt[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionDoubleCleatPlateBolt[] ReadPurlinDoubleCleatBoltConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinAngelConnection(PurlinConnectionAngle[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionAngle[] readPurlinAngelConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinAngelBasePlateConnection(PurlinConnectionAngleBasePlate[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionAngleBasePlate[] ReadPurlinAngelBasePlateConnection(string[] datas)
        {
            return null;
        }


        /// <summary>
        /// The key is passed in so one method can serve every purlin type derived from
        /// PurlinConnectionBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void  WriteGeneralPurlinConnection(PurlinConnectionBase[] connections, string key)
        {
        }
        /// <summary>
        /// T must have a public parameterless constructor, because the new() constraint lets this
        /// method create the instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T[] ReadGeneralPurlinConnection<T>(string[] datas, string key) where T : PurlinConnectionBase, new()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteGeneralPurlinDoubleConnection(PurlinDoubleConnectionBase[] connections, string key)
        {
        }
        /// <summary>
        /// T must have a public parameterless constructor, because the new() constraint lets this
        /// method create the instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T[] ReadGeneralPurlinDoubleConnection<T>(string[] datas, string key) where T : PurlinDoubleConnectionBase, new()
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinDoubleAngelConnection(PurlinConnectionDoubleAngle[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionDoubleAngle[] readPurlinDoubleAngelConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinDoubleAngelBasePlateConnection(PurlinConnectionDoubleAngleBasePlate[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PurlinConnectionDoubleAngleBasePlate[] ReadPurlinDoubleAngelBasePlateConnection(string[] datas)
        {
            return null;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteDoubleBeamColumnAlınConnection(ConnectionAlınAlın[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionAlınAlın[] ReadDoubleBeamColumnAlınConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteHaunchCornerTopBoltedTwoSideConnection(ConnectionHaunchCornerTopBoltedTwoSide[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionHaunchCornerTopBoltedTwoSide[] ReadHaunchCornerTopBoltedTwoSideConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteDoubleBeamColumnAngelConnection(ConnectionAngelAngel[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionAngelAngel[] ReadDoubleBeamColumnAngelConnection(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteEndPlateConnection(ConnectionAlın1[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionAlın1[] ReadEndPlateConnection(string[] datas)
        {
            return null;
        }
     
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Writespacetrusssphereconnection(SphereSpaceTrussConnection[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SphereSpaceTrussConnection[] Readspacetrusssphereconnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamConcreteColumnTop(BeamConcreteColumnTopConnection[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamConcreteColumnTopConnection[] ReadSteelBeamConcreteColumnTop(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamConcreteColumnTop2(BeamConcreteColumnTopConnection2[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamConcreteColumnTopConnection2[] ReadSteelBeamConcreteColumnTop2(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamCutConcreteColumnTop(BeamCutConcreteColumnTopConnection[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamCutConcreteColumnTopConnection[] ReadSteelBeamCutConcreteColumnTop(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamConcreteColumnTopMulti(BeamConcreteColumnTopConnectionMulti[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamConcreteColumnTopConnectionMulti[] ReadSteelBeamConcreteColumnTopMulti(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamConcreteBasePlateConnection(SteelBeamConcreteBasePlate[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SteelBeamConcreteBasePlate[] ReadSteelBeamConcreteBasePlateConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamConcreteBasePlateConnection2(SteelBeamConcreteBasePlate2[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SteelBeamConcreteBasePlate2[] ReadSteelBeamConcreteBasePlateConnection2(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamConcreteConnection1(SteelBeamConcreteConnection1[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SteelBeamConcreteConnection1[] ReadSteelBeamConcreteConnection1(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamConcreteConnectionHaunch(SteelBeamConcreteHaunchConnection[] connections)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static SteelBeamConcreteHaunchConnection[] ReadSteelBeamConcreteConnectionHaunch(string[] datas)
        {
            return null;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteEndPlateConnection2(ConnectionAlın2[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionAlın2[] ReadEndPlateConnection2(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionWeldedGusset(ConnectionWeldedGusset[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionWeldedGusset[] ReadConnectionWeldedGusset(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionWeldedGusset2(ConnectionWeldedGusset2[] connections)
        {
         
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionWeldedGusset2[] ReadConnectionWeldedGusset2(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteAngelConnection(ConnectionAngel[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionAngel[] ReadAngelConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteFinPlateConnection(ConnectionFinPlate[] connections)
        {
         
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionFinPlate[] ReadFinPlateConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteHaunchConnection(ConnectionHaunch[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionHaunch[] ReadHaunchConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteHaunchCornerConnection(ConnectionHaunchCorner[] connections)
        {
         
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionHaunchCorner[] ReadHaunchCornerConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteHaunchCornerWeldedConnection(ConnectionHaunchCornerWelded[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionHaunchCornerWelded[] ReadHaunchCornerWeldedConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteHaunchCornerTopBoltedConnection(ConnectionHaunchCornerTopBolted[] connections)
        {
         
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionHaunchCornerTopBolted[] ReadHaunchCornerTopBoltedConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteShearConnection(ConnectionShear[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionShear[] ReadShearConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteEndplateWeakdirectionConnection(ConnectionWeakDirAlın1[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionWeakDirAlın1[] ReadEndplateWeakdirectionConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteEndplateWeakdirectionweldedConnection(ConnectionWeakDirAlınWelded[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionWeakDirAlınWelded[] ReadEndplateWeakdirectionweldedConnection(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteShearWebConnection(ConnectionShearWeb[] connections)
        {
         
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionShearWeb[] ReadShearWebConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamAngleMainWeldConnection(BeamBeamAngelMainWelded[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamAngelMainWelded[] ReadBeamBeamAngleMainWeldConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamAngleConnection(BeamBeamAngel[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamAngel[] ReadBeamBeamAngleConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamTopPlateConnection(BeamBeamTopPlate[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamTopPlate[] ReadBeamBeamTopPlateConnection(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamTopPlate2Connection(BeamBeamTopPlate2[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamTopPlate2[] ReadBeamBeamTopPlate2Connection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamDoubleAngleConnection(BeamBeamDoubleAngel[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamDoubleAngel[] ReadBeamBeamDoubleAngleConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamDoubleEndPlateConnection(BeamBeamDoubleEndPlate[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamDoubleEndPlate[] ReadBeamBeamDoubleEndPlateConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamDoubleFinPlateMomentConnection(BeamBeamDoubleFinMoment[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamDoubleFinMoment[] ReadBeamBeamDoubleFinPlateMomentConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamDoubleFullShearPlateMomentConnection(BeamBeamDoubleFullShearMoment[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamDoubleFullShearMoment[] ReadBeamBeamDoubleFullShearPlateMomentConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamDoubleStiffenerConnection(BeamBeamDoubleStifnerPlate[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamDoubleStifnerPlate[] ReadBeamBeamDoubleStiffenerConnection(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamhaunchConnection(BeamHaunch[] connections)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamHaunch[] ReadBeamhaunchConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamhaunchBottomPlateConnection(BeamHaunchBottomPlate[] connections)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamHaunchBottomPlate[] ReadBeamhaunchBottomPlateConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamhaunchBottomPlateColumnConnection(BeamHaunchBottomPlateColumn[] connections)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamHaunchBottomPlateColumn[] ReadBeamhaunchBottomPlateColumnConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritebeamhaunchColumnConnection(BeamHaunchColumn[] connections)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamHaunchColumn[] ReadbeamhaunchColumnConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteDoublebeamhaunchConnectionBase(DoubleBeamColumnHaunchBase con)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadDoublebeamhaunchConnectionBase(DoubleBeamColumnHaunchBase con, string[] datas)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnSplice1(ColumnSplice1[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ColumnSplice1[] ReadColumnSplice1(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnSpliceWeldPlate(ColumnSpliceWeldPlate[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ColumnSpliceWeldPlate[] ReadColumnSpliceWeldPlate(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritebeamSplice1Connection(BeamSplice1[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamSplice1[] ReadbeamSplice1Connection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritebeamSplice2Connection(BeamSplice2[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamSplice2[] ReadbeamSplice2Connection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritebeamSpliceEndPlateWeldConnection(BeamBeamSpliceEndPlateWeld[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamSpliceEndPlateWeld[] ReadbeamSpliceEndPlateWeldConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritebeamSpliceweldConnection(BeamBeamSpliceWeld[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamSpliceWeld[] ReadbeamSpliceweldConnection(string[] datas)
        {
            return null;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritebeamSpliceEndPlateBoltConnection(BeamBeamSpliceEndPlateBolt[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamSpliceEndPlateBolt[] ReadbeamSpliceEndPlateBoltConnection(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritebeamSpliceCircleEndPlateBoltConnection(BeamBeamSpliceEndPlateBoltPipe[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamSpliceEndPlateBoltPipe[] ReadbeamSpliceCircleEndPlateBoltConnection(string[] datas)
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void writebeambeamsplicegeneral( string key, BeamSpliceBase[] connections)
        {
        }
        /// <summary>
        /// T must have a public parameterless constructor, because the new() constraint lets this
        /// method create the instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T[] readbeambeamsplicegeneral<T>(string key, string[] datas) where T : BeamSpliceBase, new()
        {
            return null;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritebeamSpliceCircleEndPlateBoltGussetConnection(BeamBeamSpliceEndPlateBoltPipeGusset [] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamSpliceEndPlateBoltPipeGusset [] ReadbeamSpliceCircleEndPlateBoltGussetConnection(string[] datas)
        {
            return null;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void writebeambeamgeneral(BeamBeamConnection[] details, string key)
        {
        }

        /// <summary>
        /// T is constrained to BeamBeamConnection with new(), but the declared return type is the
        /// base array BeamBeamConnection[], not T[].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamConnection[] readbeambeamgeneral<T>(string[] datas, string key) where T : BeamBeamConnection, new()
        {
            return null;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamStiffenerEndPlateConnection(BeamBeamStiffenerEndPlate[] connections)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamStiffenerEndPlate[] ReadBeamBeamStiffenerEndPlateConnection(string[] datas)
        {   
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamEndPlateConnection(BeamBeamEndPlate[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamEndPlate[] ReadBeamBeamEndPlateConnection(string[] datas)
        {

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamFinPlateConnection(BeamBeamFinPlate[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamFinPlate[] ReadBeamBeamFinPlateConnection(string[] datas)
        {

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamFinPlateFullConnection(BeamBeamFinPlateFull[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamFinPlateFull[] ReadBeamBeamFinPlateFullConnection(string[] datas)
        {

            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamStiffenerConnection(BeamBeamStifnerPlate[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static BeamBeamStifnerPlate[] ReadBeamBeamStiffenerConnection(string[] datas)
        {

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionCf1(ConnectionCF1[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCF1[] ReadConnectionCf1(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionCfangle(ConnectionCFAngle[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCFAngle[] ReadConnectionCfangle(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionCf2(ConnectionCF2[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCF2[] ReadConnectionCf2(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionCfBox(ConnectionCFBox[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCFBox[] ReadConnectionCfBox(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionCfCircle(ConnectionCFCircle[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCFCircle[] ReadConnectionCfCircle(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionCfCircleGusset(ConnectionCFCircleGusset[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCFCircleGusset[] ReadConnectionCfCircleGusset(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteConnectionCfHac(ConnectionCFHac[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionCFHac[] ReadConnectionCfHac(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteFrameBattenGroup (GroupFrameBattens[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupFrameBattens[] ReadFrameBattenGroup(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteShearStudDetails(ShearStudsDetail[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ShearStudsDetail[] ReadShearStudDetails(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteStiffenerDetails(FrameStiffenerDetail[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static FrameStiffenerDetail[] ReadStiffenerDetails(string[] datas)
        {
            return null;
        }
    

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnTobeamFinplate(ConnectionColumnToBeamShear[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeamShear[] ReadColumnTobeamFinplate(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnTobeam1(ConnectionColumnToBeam1[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeam1[] ReadColumnTobeam1(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnTobeam2(ConnectionColumnToBeam2[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeam2[] ReadColumnTobeam2(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnTobeam3(ConnectionColumnToBeam3[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeam3[] ReadColumnTobeam3(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnTobeammulti1(ConnectionColumnToBeamMulti1[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeamMulti1[] ReadColumnTobeamMulti1(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnTobeammulti2(ConnectionColumnToBeamMulti2[] connections)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeamMulti2[] ReadColumnTobeamMulti2(string[] datas)
        {
            return null;
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnTobeammulti3(ConnectionColumnToBeamMulti3[] connections)
        {
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeamMulti3[] ReadColumnTobeamMulti3(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnToBeamHaunch(ConnectionColumnToBeamHaunch[] connections)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnToBeamHaunchwelded(ConnectionColumnToBeamHaunchWelded[] connections)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnToBeamHaunchwelded2(ConnectionColumnToBeamHaunchWelded2[] connections)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeamHaunch[] ReadColumnToBeamHaunch(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeamHaunchWelded[] ReadColumnToBeamHaunchWelded(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeamHaunchWelded2[] ReadColumnToBeamHaunchWelded2(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnToBeamHaunchDoublePlate(ConnectionColumnToBeamHaunchDoublePlate[] connections)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeamHaunchDoublePlate[] ReadColumnToBeamHaunchDoublePlate(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnToBeamDouble1(ConnectionColumnToBeamDouble1[] connections)
        {
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConnectionColumnToBeamDouble1[] ReadColumnToBeamDouble1(string[] datas)
        {
            return null;
        }


        /// <summary>
        /// This takes a single connection, not an array, so it serves the shared base part of each
        /// column-foundation type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnFoundationConnectionBase(ConnectionCFBase con)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadColumnFoundationConnectionBase(ConnectionCFBase con, string[] datas)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnFoundationConnectionCircleBase(ConnectionCFCircleBase con)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadColumnFoundationConnectionCircleBase(ConnectionCFCircleBase con, string[] datas)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamColumnConnectionBase(ConnectionBeamToColumnMidBase con)
        {
         
        }        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadBeamColumnConnectionBase(ConnectionBeamToColumnMidBase con, string[] datas)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamConcreteConnectionBase(SteelBeamConcreteConenctionBase con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadSteelBeamConcreteConnectionBase(SteelBeamConcreteConenctionBase con, string[] datas)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteSteelBeamConcreteEndPlateBase(SteelBeamConcreteEndPlateBase con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadSteelBeamConcreteEndPlateBase(SteelBeamConcreteEndPlateBase con, string[] datas)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnTopConnection(TrussColumnTopConnection[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnTopConnection[] ReadTrusColumnTopConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnTopConnectionPipe(TrussColumnTopConnectionPipe[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnTopConnectionPipe[] ReadTrusColumnTopConnectionPipe(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusConcreteColumnTopConnection(TrussConcreteColumnTopConnection[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussConcreteColumnTopConnection[] ReadTrusConcreteColumnTopConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusConcreteColumnPipeTopConnection(TrussConcreteColumnTopConnectionPipe[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussConcreteColumnTopConnectionPipe[] ReadTrusConcreteColumnPipeTopConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusConcreteColumnTwoTopConnection(TrussConcreteColumnTwoTopConnection[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussConcreteColumnTwoTopConnection[] ReadTrusConcreteColumnTwoTopConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnTwoTopConnection(TrussColumnTwoTopConnection[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnTwoTopConnection[] ReadTrusColumnTwoTopConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnTwoTopPipeConnection(TrussColumnTwoTopConnectionPipe[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnTwoTopConnectionPipe[] ReadTrusColumnTwoTopPipeConnection(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnRectangleTwoTopConnection(TrussColumnTwoRectangleTopConnection[] cons)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnTwoRectangleTopConnection[] ReadTrusColumnRectangleTwoTopConnection(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnRectangleTwoTopPipe(TrussColumnTwoRectangleTopPipe[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnTwoRectangleTopPipe[] ReadTrusColumnRectangleTwoTopPipe(string[] datas)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnTwoTopConnection2(TrussColumnTwoTopConnection2[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnTwoTopConnection2[] ReadTrusColumnTwoTopConnection2(string[] datas)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTrusColumnTwoTopConnectionPipe2(TrussColumnTwoTopConnectionPipe2[] cons)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TrussColumnTwoTopConnectionPipe2[] ReadTrusColumnTwoTopConnectionPipe2(string[] datas)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceTwoSideConnectionBase(ConnectionBraceTwoSideBase con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadBraceTwoSideConnectionBase(ConnectionBraceTwoSideBase con, string[] datas)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBraceConnectionBase(ConnectionBraceBase con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadBraceConnectionBase(ConnectionBraceBase con, string[] datas)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinDoubleConnectionBase(PurlinDoubleConnectionBase con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadPurlinDoubleConnectionBase(PurlinDoubleConnectionBase con, string[] datas)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WritePurlinConnectionBase(PurlinConnectionBase con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadPurlinConnectionBase(PurlinConnectionBase con, string[] datas)
        {

            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteDoublebeamColumnConnectionBase(ConnectionDoubleBeamColumnBase con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadDoublebeamColumnConnectionBase(ConnectionDoubleBeamColumnBase con, string[] datas)
        {
            return 0;
        }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnSpliceBase(ColumnSpliceBase con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadColumnSpliceBase(ColumnSpliceBase con, string[] datas)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnbeamDoubleMidConnectionBase(ConnectionColumnToBeamMidDouble con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadColumnbeamDoubleMidConnectionBase(ConnectionColumnToBeamMidDouble con, string[] datas)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnbeamMidConnectionBase(ConnectionColumnToBeamMid con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadColumnbeamMidConnectionBase(ConnectionColumnToBeamMid con, string[] datas)
        {
            return 0;
        }
        /// <summary>
        /// This overload is picked by its ConnectionColumnToBeamMid2 parameter, so it must keep a
        /// signature distinct from the ConnectionColumnToBeamMid overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteColumnbeamMidConnectionBase(ConnectionColumnToBeamMid2 con)
        {
        }
        /// <summary>
        /// This overload is likewise picked by its ConnectionColumnToBeamMid2 parameter type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadColumnbeamMidConnectionBase(ConnectionColumnToBeamMid2 con, string[] datas)
        {
            return 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamSpliceConnectionBase(BeamSpliceBase con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadBeamSpliceConnectionBase(BeamSpliceBase con, string[] datas)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamConnectionBase(BeamBeamConnection con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadBeamBeamConnectionBase(BeamBeamConnection con , string[] datas)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteBeamBeamDoubleConnectionBase(BeamBeamDoubleConnection  con)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ReadBeamBeamDoubleConnectionBase(BeamBeamDoubleConnection con, string[] datas)
        {
            return 0;
        }


        /// <summary>
        /// Internal rather than private, so other code in the same assembly can call it for the
        /// common DetailBase part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteDetailBase(DetailBase detbase)
        {
            // The header and the record are written as two lines with Environment.NewLine. The
            // header lets ReadDetails find the group, and the record has to stay on one line
            // because ReadDetailBase parses only the first line after the header. Chain gets a
            // one-element array, so the record describes this detail alone, with its references
            // taken against the static model object list.
            writer.Write(detailheader + Environment.NewLine + SaveGroupInfos.Chain(new[] { detbase }, null, modelobjects) + Environment.NewLine);
            // Cuts are picked out of all the detail's elements by runtime type, so a detail
            // without Cut elements gives an empty array here.
            var cuts = detbase.GetAllElements().OfType<Cut>().ToArray();
            // The part settings get every element, plus the frames and the mains each cut reports,
            // flattened over all cuts and written through the same static writer. With no cuts,
            // both extra arrays are empty rather than null. GetAllElements is called again here,
            // separately from the call above.
            DetailElementSaverReferences.WriteDetailPartSettingsPart(detbase.GetAllElements(), cuts.SelectMany(c => c.GetCutFrames()).ToArray(), cuts.SelectMany(c => c.GetCutMains()).ToArray(), writer);
            // Written last, after the part settings, so every line of this detail comes before the
            // end of its group and the next detail's header starts a new group.
            writer.WriteLine(string.Empty);
        }
        /// <summary>
        /// Internal like WriteDetailBase: the detail passed in gets the values of its record (the
        /// first line) and the model's members it joins, lays its parts out on them and gives them
        /// the saved values; the lines of its record are counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static  int ReadDetailBase(DetailBase detail, string[] datas)
        {
            // The record line is parsed again and its values are set onto the instance ReadDetails
            // already created, with an empty object array and the static model object list.
            // modelobjects must therefore be set before this runs, which ReadDetails does first.
            SaveGroupInfos.Parse(datas[0], null).SetTo(detail, new object[0], modelobjects);
            // The members just set from the record are passed back through
            // SetConnectionStructureElements, so the setter's handling runs on the loaded values.
            // This has to follow SetTo, because before it the property would not hold the saved
            // members.
            detail.SetConnectionStructureElements(detail.ConnectionStructureElements);
            // SetParts runs after the members are in place and before the part settings are read,
            // so the saved settings are read only once the layout step has run on the loaded
            // members.
            detail.SetParts();
            // The whole line array is passed, record line included, together with the detail whose
            // parts receive the settings.
            DetailElementSaverReferences.ReadDetailPartSettingsPart(datas, detail);
            return 1;
        }

    }
}
