/*
 * Saves and restores the settings of a connection detail's elements, cut frames and cut mains as
 * one group of chained records under a fixed header. On writing, WriteDetailPartSettingsPart
 * chains the objects in the order elements, cut frames, cut mains, and ModelObjects supplies the
 * list through which members, materials and sections are named by their place. On reading,
 * ReadDetailPartSettingsPart finds the group under the same header and rebuilds that model list
 * the same way, or uses an empty one while IsUseForSettings is true. It then applies the records
 * either to one copy target or, by place, to the detail's elements, and calls Create on them. Both
 * sides must build their object lists in the same order, because a record is matched to its object
 * only by its index.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;

using ZENTEZO.Structures.Materials;
using UnitConversionLib;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;
using GeneralFramePart = ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.FramePartBase;
using ZENTEZO.Structures.Connections.ConnectionParts.BasePlates;

namespace ZENTEZO.Structures.Saving.Dets
{
    public partial class DetailElementSaverReferences
    {
        /// <summary>
        /// Passed as the second argument of the Group that WriteDetailPartSettingsPart writes; it
        /// is a public, non-readonly static, so any assignment to it changes that argument for
        /// every later write in the process.
        /// </summary>
        public static string önek = "ConDataGen";
        /// <summary>
        /// The same string is the header the writer puts on the group and the header
        /// SearchGroupInfo looks for when reading, so changing it means data already written under
        /// the old value is no longer found by ReadDetailPartSettingsPart.
        /// </summary>
        static string consettingmainheader = "ConnectionSettingMain";
        


        /// <summary>
        /// The order of the chained objects (every element of elements, then every cut frame, then
        /// every cut main) gives each record its place, and ReadDetailPartSettingsPart expects
        /// objects in that same order: GetAllElements first, then the cut frames and cut mains of
        /// each Cut. The model list is taken from the first element whose Structure is not null; if
        /// elements is empty or no element has a structure, ModelObjects gets null and returns an
        /// empty list. LINQ's Select and Concat throw ArgumentNullException if elements, cutframes
        /// or cutmains is null. NoInlining stops the JIT from inlining this method, so it keeps its
        /// own call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteDetailPartSettingsPart(ConnectionElement[] elements, CutFrame[] cutframes, CutMain[] cutmains, StringDataWriter Writer)
        {
            // One record a line under the header, chained so that each names the others it holds
            // and the model's members, materials and sections by their place.
            var info = SaveGroupInfos.Chain(elements.Concat<object>(cutframes).Concat(cutmains), null, ModelObjects(elements.Select(e => e.Structure).FirstOrDefault(s => s != null)));
            // The whole group is turned into text by ToString and handed to the writer in one
            // Write call, under the shared header and önek, so the reader can find it as one
            // block.
            Writer.Write(new Group<ConnectionElement>(consettingmainheader, önek, info).ToString());
        }

        /// <summary>
        /// The model objects connection data names by their place: the model's elements and
        /// materials, then its members' materials and sections.
        /// </summary>
        internal static IList<object> ModelObjects(Structure yapı) => yapı == null ? new object[0] : yapı.Elements.Cast<object>().Concat(yapı.materials)
            .Concat(yapı.Elements.OfType<Frame>().SelectMany(f => new object[] { f.FrameMaterial, f.Section })).Where(o => o != null).Distinct().ToList();

        /// <summary>
        /// While true (ReadDetailsSettings), read part values leave the members and other model
        /// objects the parts name as they are: settings are taken onto another detail.
        /// </summary>
        public static bool IsUseForSettings { get; set; }

        /// <summary>
        /// The detail path needs readinfodetail to be non-null, because its elements are listed
        /// without a null check; readinfodetail may be null only when propertycopyconel is given.
        /// All lines of datas are joined with newlines before the search, so a group may span any
        /// number of the given strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadDetailPartSettingsPart(string[] datas, DetailBase readinfodetail = null, ConnectionElement propertycopyconel  = null)
        {
            // Each record under the header goes onto the detail's element (or cut frame or main) at
            // its place when it is of the same type, or the first of the copied element's type
            // onto that element; the elements are then made again with their values.
            var records = string.Join("\n", datas).SearchGroupInfo<object>(consettingmainheader, null, null).ToArray();
            // The model list is rebuilt with ModelObjects so its positions match those used when
            // writing, as long as the model still has the same elements, materials and frames in
            // the same order. The detail's Structure is tried first and the copy target's second.
            // If both are null, or IsUseForSettings is true, the list is empty.
            var outside = IsUseForSettings ? new object[0] : ModelObjects(readinfodetail?.Structure ?? propertycopyconel?.Structure);
            // In copy mode only one record is used and the detail's own elements are left
            // untouched.
            if (propertycopyconel != null)
            {
                // The match is on the exact runtime type, so a record written for a base or
                // derived class of the target is not taken. When no record matches, the
                // null-conditional skips SetTo, but Create below still runs on the target with its
                // current values. An empty array is passed where the detail path passes its
                // element list, so the record is given no in-group objects to name.
                records.FirstOrDefault(r => r.Type == propertycopyconel.GetType())?.SetTo(propertycopyconel, new object[0], outside);
                // Create runs after SetTo so the copy target is rebuilt from the values just read.
                propertycopyconel.Create();
                // Returning here means readinfodetail is ignored in copy mode, even when it is
                // also passed.
                return;
            }
            // Cuts are taken from the detail's elements so their cut frames and cut mains can be
            // appended after the elements, in the same order the writer chained them.
            var cuts = readinfodetail.GetAllElements().OfType<Cut>().ToArray();
            // For example, a detail whose elements are plate A and cut B, where B has frames F1
            // and F2 and main M1, gives the list [A, B, F1, F2, M1]. Record 3 then goes to F2.
            // This list is also what SetTo receives, so a record that names another object by its
            // place resolves against these same indexes.
            var elements = readinfodetail.GetAllElements().Concat<object>(cuts.SelectMany(c => c.GetCutFrames())).Concat(cuts.SelectMany(c => c.GetCutMains())).ToList();
            // The loop stops at the shorter of the two lists. With 5 records and 4 objects, record
            // 4 is dropped; with 3 records and 4 objects, the fourth object keeps its current
            // values. Matching is by place only: a record whose type differs from the object's at
            // that index is skipped, and the records after it are not shifted to find a match.
            for (int i = 0; i < records.Length && i < elements.Count; i++)
                if (records[i].Type == elements[i].GetType())
                    records[i].SetTo(elements[i], elements, outside);
            // Create runs only after the loop, so every record has been applied before any element
            // is rebuilt. Only the objects GetAllElements returns are passed to Create here; the
            // cut frames and cut mains appended to the list receive values but are not themselves
            // passed to Create.
            foreach (var element in readinfodetail.GetAllElements())
                element.Create();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void writeconelementinfo(string partheader)
        {
           
               
        }

        /// <summary>
        /// Returns null for any input, so a caller gets null rather than an empty array and must
        /// check for it before indexing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[][] FindData(string partheader, string[] stringdatas)
        {
            
            return null;
        }

        /// <summary>
        /// Returns null for any input, just as FindData does, so the result must be checked before
        /// use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[][] FindAllConellData(string[] stringdatas)
        {
            
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteColumnBeamTopPlate(PartColumnBeamTopPlate[] gusset)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGussetTriangleBottom(PartGussetTriangleBottom[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGussetTriangleBottom(string[] stringdatas)
        {
          
        } 
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGussettriangle(PartGussetTriangle[] gusset)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteTwoGussetBottomPlatePlate(TwoGussetBottomPlatePlate[] frameparts)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGussettriangle(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGussetRectangle(PartGussetRectangle[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGussetRectangle(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGussetPlateFrameRectangle(PartGussetPlateFrame[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGussetPlateFrameRectangle(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGussetRectangleForPipe(PartGussetRectangleForPipe[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGussetRectangleForPipe(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGussetPlatePlate(PartGussetPlatePlate[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGussetPlatePlate(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFoundationStifenerUzun(PartFoundationStiffnerUzun[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadFoundationStifenerUzun(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFoundationStifenerEk(PartFoundationStiffnerEk[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadFoundationStifenerEk(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteTrusBottomPlate(TrussBottomPlate[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadTrusBottomPlate(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePlatePlateEdgeRectangle(PartPlatePlateEdgeRectanglePlate[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadPlatePlateEdgeRectangle(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBracePlateBerkitme(BracePlateStiffener[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBracePlateBerkitme(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePlateEndRadial(PartPlateFrameEndRadial[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadPlateEndRadial(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePipeEndRectangle(PipeBraceEndPlate[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadPipeEndRectangle(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePlateEndRectangle(PartPlateFrameEndRectangle[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadPlateEndRectangle(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteColumnRadialPlate(PartPlateColumnBaseRadial[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadColumnRadialPlate(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePlateColumnPlate(PartPlateColumnBase[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadPlateColumnPlate(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePlateColumnBasePlateConcrete(PartPlateColumnBaseConcrete[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadPlateColumnBasePlateConcrete(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadColumnBeamTopPlate(string[] stringdatas)
        {
           
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteTrussColumnTopBrace(TrussColumnTopBracePlate[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadTrussColumnTopBrace(string[] stringdatas)
        {
          
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBraceGusset(BraceGusset[] gusset)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBraceGusset(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteAngleAsık(PartAngleAsık[] clipangles)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadAngleAsık(string[] stringdatas)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBeambasePlate(BeamBasePlate[] clipangles)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBeambasePlate(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteAngleClip(PartClipAngle[] clipangles)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadAngleClip(string[] stringdatas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBatten(Battens[] frameparts)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBatten(string[] datas)
        {
           
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBeslemePlate(BeslemePlate[] frameparts)
        {
          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBeslemePlate(string[] datas)
        {
           

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePipeBracePlate(PipeBracePlate[] frameparts)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadPipeBracePlate(string[] datas)
        {
           

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCleat(Cleat[] frameparts)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadCleat(string[] datas)
        {
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePurlinAngleBasePlate(PurlinAngleBasePlate[] frameparts)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadPurlinAngleBasePlate(string[] datas)
        {
          

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFoundationShearFrame(FoundationShearFrame[] frameparts)
        {
      
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadFoundationShearFrame(string[] datas)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WritePurlinGusset(GirtPurlinGusset[] frameparts)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadPurlinGusset(string[] datas)
        {
            

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGroupSectionMidPlate(GroupSectionMidPlate[] frameparts)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGroupSectionMidPlate(string[] datas)
        {
            

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteShearPlateAsık(ShearPlateAsık[] frameparts)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadShearPlateAsık(string[] datas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteShearStud(ShearStud[] frameparts)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadShearStud(string[] datas)
        {
          
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadTwoGussetBottomPlatePlate(string[] datas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteShearPlate(PartShearPlate[] frameparts)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadShearPlate(string[] datas)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteShearPlateFull(PartShearPlateFullDepth[] frameparts)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadShearPlateFull(string[] datas)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSplicePlate(SplicePlate[] frameparts)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadSplicePlate(string[] datas)
        {
        }
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteStiffenerBracePlate(PartStiffenerBracePlate[] frameparts)
        {
            

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadStiffenerBracePlate(string[] datas)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteStiffener(PartStiffener[] frameparts)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadStiffener(string[] datas)
        {
           


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteStiffenerFrameFrame(PartStiffenerFrameFrame[] frameparts)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadStiffenerFrameFrame(string[] datas)
        {
           
        } 
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteStiffenerFramehaunchGusset(PartStiffenerFrameHaunchGusset[] frameparts)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadStiffenerFramehaunchGusset(string[] datas)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSpaceJointBolt(TrussJointSphereBolt[] sphere)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadSpaceJointBolt(string[] datas)
        {
           
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSpaceSphere(TrussJointSphere[] sphere)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadSpaceSphere(string[] datas)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWebPlate(WebPlate[] frameparts)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadWebPlate(string[] datas)
        {
            

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGeneralFramePart(GeneralFramePart[] frameparts)
        {
      

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGeneralFramePart(string[] datas)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteGirtFramePart(GirtFramePart[] frameparts)
        {
          

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadGirtFramePart(string[] datas)
        {
          


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFrameTopFramePart(FrameTopFramePart[] frameparts)
        {


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadFrameTopFramePart(string[] datas)
        {
           


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteWeld(Weld[] welds)
        {
            

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadWeld(string[] datas)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCutConcreteHole(CutBaseConcreteHole[] hole)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadCutConcreteHole(string[] datas)
        {

          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCutmains(CutMain[] hole)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadCutmains(string[] datas)
        {
            

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCutFrames(CutFrame[] hole)
        {
          

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadCutFrames(string[] datas)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCutFrameElementPlane(CutFrameElementPlane[] hole)
        {
          

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadCutFrameElementPlane(string[] datas)
        {
         

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCutFrameEndGeneral(CutFrameEndGeneral[] hole)
        {
          
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadCutFrameEndGeneral(string[] datas)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCutFrameFrameEnd(CutFrameFrameEnd[] hole)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadCutFrameFrameEnd(string[] datas)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCutMultiFrame(CutMultiFrames[] hole)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadCutMultiFrame(string[] datas)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadSolidCutModel(string[] datas)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSolidCutModel(SolidCutModel[] hole)
        {
           

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCutNotch(NotchCut[] hole)
        {


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadCutNotch(string[] datas)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBoltRadial(BoltPlatePlateCircle[] bolts)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBoltRadial(string[] datas)
        {
        }

        /// <summary>
        /// The key parameter is a string passed alongside the bolt array; the bolt reader methods
        /// below take the same kind of key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBoltframeendplate(BoltFrameEndPlate[] bolts, string key)
        {
          
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBoltframeendplate(string[] datas, string key)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBoltgeneral(BoltLinearGeneral[] bolts, string key)
        {
           

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBoltgeneral(string[] datas, string key)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBoltframeplate(BoltFramePlate[] bolts)
        {
           

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBoltframeplate(string[] datas)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBoltLinearBase(BoltLinear[] bolts, string key)
        {
         

        }
        /// <summary>
        /// The constraint lets T be any BoltLinear type with a public parameterless constructor, so
        /// one generic method covers the linear bolt kinds that can be built with new T().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadBoltLinearBase<T>(string[] datas, string key) where T : BoltLinear, new()
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteAnchorRadial(AnchorFoundBasePlateCircle[] bolts)
        {
           
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadAnchorRadial(string[] datas)
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteAnchorLinear(AnchorFoundBasePlate[] bolts)
        {
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadAnchorLinear(string[] datas)
        {
           

        }
        


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteConElementBase(ConnectionElement conel)
        {
           

        }

        /// <summary>
        /// The index is parsed from the first string with int.Parse under the current culture. An
        /// empty array throws IndexOutOfRangeException, a non-integer throws FormatException, and a
        /// value outside the Int32 range throws OverflowException. For example, datas of ["7", ...]
        /// gives index 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadConElementBase<T>(T part, string[] datas,out int index) where T: ConnectionElement
        {

            index = int.Parse(datas[0]);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteBoltBase(BoltConnector bolt)
        {
         

        }
        /// <summary>
        /// The index comes back exactly as it was passed in, so a caller that chains base readers
        /// gets the same position it supplied; for example, 7 in gives 7 out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadBoltBase(BoltConnector bolt, string[] datas, int index)
        {

            
            return index;
        }

    }
}
