/*
 * Turns connection detail parts into saved text and back. Most Write methods take an array of one
 * part, cut, weld or bolt type. Most Read methods take the saved lines as a string array. As the
 * bodies stand, every void method returns at once and touches neither its arguments nor the two
 * static strings, so calls can come in any order and null or empty arrays raise no exception. The
 * methods that return a value hand back defaults: FindData and FindAllConellData give null,
 * ReadConElementBase gives default(T) with index 0, and ReadBoltBase gives 0.
 */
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
using GeneralFramePart = ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.FramePartBase;
using ZENTEZO.Structures.Connections.ConnectionParts.BasePlates;

namespace ZENTEZO.Structures.Saving.Dets
{
    /// <summary>
    /// Static holder for the write and read routines of connection detail parts, grouped by part
    /// family in the regions below. It keeps no instance state; the only shared state is the two
    /// static strings.
    /// </summary>
    public partial class DetailElementConnectivity
    {
        /// <summary>
        /// This is a public mutable static, so any code can change it. Assigning it after the class
        /// is initialised does not change consettingmainheader, which has already copied its value.
        /// </summary>
        public static string önek= "";
        /// <summary>
        /// Static initialisers run once, in textual order, when the type is first used. So this
        /// header joins the literal with whatever önek holds at that moment. For example, if önek
        /// is "" then, the header stays "OBSERVATIONCONNECTIONELEMENT/" for the life of the
        /// process.
        /// </summary>
        private static string consettingmainheader = "OBSERVATIONCONNECTIONELEMENT/" + önek;

        #region WriteDetailParts
        /// <summary>
        /// NoInlining stops the JIT from merging this method into its callers, so it always keeps
        /// its own stack frame. The same attribute is on every member of this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteDetailPartSettingsPart(ZENTEZO.Structures.Connections.ConnectionElement[] elements, CutFrame[] cutframes, CutMain[] cutmains, StringDataWriter Writer)
        {
        }

        /// <summary>
        /// This is the reading side of WriteDetailPartSettingsPart and takes only the saved lines.
        /// The body has no statements, so a null or empty array is accepted, nothing is parsed and
        /// no part is created or returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadDetailPartSettingsPart(string[] datas)
        {
        }

        /// <summary>
        /// This takes a part header string, the same kind of value FindData takes as its first
        /// argument. With no statements in the body, the header is neither stored nor written, and
        /// consettingmainheader keeps the value its static initialiser gave it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void writeconelementinfo(string partheader)
        {
        }

        /// <summary>
        /// The return type is an array of string arrays, so a caller indexes twice, as
        /// result[i][j], to reach a single string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string[][] FindData(string partheader, string[] stringdatas)
        {
            // The default of a reference type such as string[][] is null, not an empty array. So
            // result.Length, result[0] or a foreach over the result throws NullReferenceException,
            // and callers need a null check before use.
            return default(string[][]);
        }

        /// <summary>
        /// Unlike FindData, this takes no header argument, only the saved lines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string[][] FindAllConellData(string[] stringdatas)
        {
            // As with FindData, this default is null, so the same null check applies to every
            // caller.
            return default(string[][]);
        }
        #endregion

        #region Transfer Parts
        /// <summary>
        /// Its reader, ReadColumnBeamTopPlate, is not next to it. It sits further down this region,
        /// after ReadPlateColumnBasePlateConcrete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteColumnBeamTopPlate(PartColumnBeamTopPlate[] gusset)
        {
        }

        /// <summary>
        /// This takes PartGussetTriangleBottom parts. With no statements in the body, a call
        /// returns at once and leaves the array and its elements unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteGussetTriangleBottom(PartGussetTriangleBottom[] gusset)
        {
        }

        /// <summary>
        /// This returns void, so a caller gets no parts back from it, whatever lines are passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadGussetTriangleBottom(string[] stringdatas)
        {
        }

        /// <summary>
        /// Its reader, ReadTwoGussetBottomPlatePlate, is not in this region but in the Others
        /// region, between ReadShearStud and WriteShearPlate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteTwoGussetBottomPlatePlate(TwoGussetBottomPlatePlate[] frameparts)
        {
        }

        /// <summary>
        /// The name has a lower-case t in Gussettriangle. Its reader uses the same spelling, and C#
        /// names are case-sensitive, so WriteGussetTriangle would not bind to this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteGussettriangle(PartGussetTriangle[] gusset)
        {
        }

        /// <summary>
        /// This is the counterpart of WriteGussettriangle, spelt the same way, and it is distinct
        /// from ReadGussetTriangleBottom above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadGussettriangle(string[] stringdatas)
        {
        }

        /// <summary>
        /// This takes PartGussetRectangle only. The pipe variant, PartGussetRectangleForPipe, has
        /// its own pair further down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteGussetRectangle(PartGussetRectangle[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadGussetRectangle(string[] stringdatas)
        {
        }

        /// <summary>
        /// The parameter type is PartGussetPlateFrame, which has no Rectangle in its name, though
        /// this method and its reader both do.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteGussetPlateFrameRectangle(PartGussetPlateFrame[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadGussetPlateFrameRectangle(string[] stringdatas)
        {
        }

        /// <summary>
        /// This takes PartGussetRectangleForPipe, a separate type from PartGussetRectangle, so the
        /// two arrays cannot be swapped between the two writers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteGussetRectangleForPipe(PartGussetRectangleForPipe[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadGussetRectangleForPipe(string[] stringdatas)
        {
        }




        /// <summary>
        /// PartGussetPlatePlate is a different type from PartPlatePlateEdgeRectanglePlate, which
        /// WritePlatePlateEdgeRectangle takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteGussetPlatePlate(PartGussetPlatePlate[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadGussetPlatePlate(string[] stringdatas)
        {
        }


        /// <summary>
        /// The method names spell Stifener, while the part types spell Stiffner. When tracing this
        /// pair and the Ek pair, search for both spellings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteFoundationStifenerUzun(PartFoundationStiffnerUzun[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadFoundationStifenerUzun(string[] stringdatas)
        {
        }



        /// <summary>
        /// This takes PartFoundationStiffnerEk, a type separate from the Uzun variant above, with
        /// its own reader below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteFoundationStifenerEk(PartFoundationStiffnerEk[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadFoundationStifenerEk(string[] stringdatas)
        {
        }



        /// <summary>
        /// The method name has Trus with one s, while its parameter type is TrussBottomPlate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteTrusBottomPlate(TrussBottomPlate[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadTrusBottomPlate(string[] stringdatas)
        {
        }

        /// <summary>
        /// This takes PartPlatePlateEdgeRectanglePlate. The method name drops the leading Part and
        /// the trailing Plate of that type name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WritePlatePlateEdgeRectangle(PartPlatePlateEdgeRectanglePlate[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadPlatePlateEdgeRectangle(string[] stringdatas)
        {
        }

        /// <summary>
        /// This takes BracePlateStiffener, which is not the same type as PartStiffenerBracePlate.
        /// That second type goes to WriteStiffenerBracePlate in the Others region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBracePlateBerkitme(BracePlateStiffener[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadBracePlateBerkitme(string[] stringdatas)
        {
        }

        /// <summary>
        /// This takes PartPlateFrameEndRadial. The rectangular variant, PartPlateFrameEndRectangle,
        /// goes to WritePlateEndRectangle below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WritePlateEndRadial(PartPlateFrameEndRadial[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadPlateEndRadial(string[] stringdatas)
        {
        }

        /// <summary>
        /// This takes PipeBraceEndPlate, which differs from the PipeBracePlate taken by
        /// WritePipeBracePlate in the Others region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WritePipeEndRectangle(PipeBraceEndPlate[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadPipeEndRectangle(string[] stringdatas)
        {
        }

        /// <summary>
        /// This is the rectangular counterpart of WritePlateEndRadial and takes
        /// PartPlateFrameEndRectangle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WritePlateEndRectangle(PartPlateFrameEndRectangle[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadPlateEndRectangle(string[] stringdatas)
        {
        }

        /// <summary>
        /// This takes PartPlateColumnBaseRadial. The column base family here has three writers:
        /// radial, plain PartPlateColumnBase and the concrete variant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteColumnRadialPlate(PartPlateColumnBaseRadial[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadColumnRadialPlate(string[] stringdatas)
        {
        }

        /// <summary>
        /// The method name says PlateColumnPlate, while its type is PartPlateColumnBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WritePlateColumnPlate(PartPlateColumnBase[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadPlateColumnPlate(string[] stringdatas)
        {
        }

        /// <summary>
        /// This takes PartPlateColumnBaseConcrete, the third type of the column base family in this
        /// region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WritePlateColumnBasePlateConcrete(PartPlateColumnBaseConcrete[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadPlateColumnBasePlateConcrete(string[] stringdatas)
        {
        }


        /// <summary>
        /// This is the reader for the parts written by WriteColumnBeamTopPlate at the top of this
        /// region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadColumnBeamTopPlate(string[] stringdatas)
        {
        }


        /// <summary>
        /// This takes TrussColumnTopBracePlate. The method name leaves out Plate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteTrussColumnTopBrace(TrussColumnTopBracePlate[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadTrussColumnTopBrace(string[] stringdatas)
        {
        }



        /// <summary>
        /// BraceGusset is the only type in this region whose writer names the type exactly as it
        /// stands.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBraceGusset(BraceGusset[] gusset)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadBraceGusset(string[] stringdatas)
        {
        }
        #endregion

        #region Angles
        /// <summary>
        /// The name contains the dotless ı character. Its reader and WriteShearPlateAsık use the
        /// same character, so these names must be typed exactly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteAngleAsık(PartAngleAsık[] clipangles)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadAngleAsık(string[] stringdatas)
        {
        }


        /// <summary>
        /// This sits in the Angles region although its type is BeamBasePlate. Note the lower-case b
        /// in Beambase, which its reader shares.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBeambasePlate(BeamBasePlate[] clipangles)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadBeambasePlate(string[] stringdatas)
        {
        }

        /// <summary>
        /// This takes PartClipAngle, and the method name reverses the two words of that type name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteAngleClip(PartClipAngle[] clipangles)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadAngleClip(string[] stringdatas)
        {
        }
        #endregion

        #region Others
        /// <summary>
        /// The parameter type is Battens, plural, while the method name is singular.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBatten(Battens[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadBatten(string[] datas)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBeslemePlate(BeslemePlate[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadBeslemePlate(string[] datas)
        {
        }

        /// <summary>
        /// This takes PipeBracePlate, which is distinct from PipeBraceEndPlate in the Transfer
        /// Parts region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WritePipeBracePlate(PipeBracePlate[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadPipeBracePlate(string[] datas)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteCleat(Cleat[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadCleat(string[] datas)
        {
        }

        /// <summary>
        /// This takes PurlinAngleBasePlate. It is a different type from BeamBasePlate, which the
        /// Angles region handles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WritePurlinAngleBasePlate(PurlinAngleBasePlate[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadPurlinAngleBasePlate(string[] datas)
        {
        }

        /// <summary>
        /// This takes FoundationShearFrame, a frame part type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteFoundationShearFrame(FoundationShearFrame[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadFoundationShearFrame(string[] datas)
        {
        }

        /// <summary>
        /// The parameter type is GirtPurlinGusset, while the method name keeps only Purlin.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WritePurlinGusset(GirtPurlinGusset[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadPurlinGusset(string[] datas)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteGroupSectionMidPlate(GroupSectionMidPlate[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadGroupSectionMidPlate(string[] datas)
        {
        }

        /// <summary>
        /// This takes ShearPlateAsık, a type separate from the PartShearPlate handled by
        /// WriteShearPlate below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteShearPlateAsık(ShearPlateAsık[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadShearPlateAsık(string[] datas)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteShearStud(ShearStud[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadShearStud(string[] datas)
        {
        }


        /// <summary>
        /// This is the reader for WriteTwoGussetBottomPlatePlate, which is placed in the Transfer
        /// Parts region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadTwoGussetBottomPlatePlate(string[] datas)
        {
        }

        /// <summary>
        /// This takes PartShearPlate. The full-depth type has its own writer, WriteShearPlateFull.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteShearPlate(PartShearPlate[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadShearPlate(string[] datas)
        {
        }

        /// <summary>
        /// The parameter type is PartShearPlateFullDepth, which the method name shortens to Full.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteShearPlateFull(PartShearPlateFullDepth[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadShearPlateFull(string[] datas)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteSplicePlate(SplicePlate[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadSplicePlate(string[] datas)
        {
        }


        /// <summary>
        /// This takes PartStiffenerBracePlate, not BracePlateStiffener. Passing one type's array to
        /// the other's writer does not compile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteStiffenerBracePlate(PartStiffenerBracePlate[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadStiffenerBracePlate(string[] datas)
        {
        }

        /// <summary>
        /// This takes the plain PartStiffener. The frame-frame and haunch gusset stiffeners have
        /// their own pairs next to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteStiffener(PartStiffener[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadStiffener(string[] datas)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteStiffenerFrameFrame(PartStiffenerFrameFrame[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadStiffenerFrameFrame(string[] datas)
        {
        }

        /// <summary>
        /// Note the lower-case h in Framehaunch, shared by the reader. The type name spells it
        /// FrameHaunch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteStiffenerFramehaunchGusset(PartStiffenerFrameHaunchGusset[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadStiffenerFramehaunchGusset(string[] datas)
        {
        }

        /// <summary>
        /// This takes TrussJointSphereBolt, though the parameter is named sphere. The sphere type
        /// itself goes to WriteSpaceSphere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteSpaceJointBolt(TrussJointSphereBolt[] sphere)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadSpaceJointBolt(string[] datas)
        {
        }

        /// <summary>
        /// This takes TrussJointSphere. The method name says Space, while the type says TrussJoint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteSpaceSphere(TrussJointSphere[] sphere)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadSpaceSphere(string[] datas)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteWebPlate(WebPlate[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadWebPlate(string[] datas)
        {
        }


        /// <summary>
        /// GeneralFramePart is the alias set at the top of the file for FramePartBase, so this
        /// parameter is really FramePartBase[].
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteGeneralFramePart(GeneralFramePart[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadGeneralFramePart(string[] datas)
        {
        }

        /// <summary>
        /// This takes GirtFramePart, which is separate from the GeneralFramePart alias above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteGirtFramePart(GirtFramePart[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadGirtFramePart(string[] datas)
        {
        }

        /// <summary>
        /// This takes FrameTopFramePart, the last frame part type in the Others region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteFrameTopFramePart(FrameTopFramePart[] frameparts)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadFrameTopFramePart(string[] datas)
        {
        }
        #endregion

        #region Connectors
        /// <summary>
        /// This takes Weld from the Welds namespace and is the only pair in the Connectors region.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteWeld(Weld[] welds)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadWeld(string[] datas)
        {
        }
        #endregion
        #region Cuts
        /// <summary>
        /// This takes CutBaseConcreteHole. Each cut writer in this region names its array hole,
        /// whatever cut type it takes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteCutConcreteHole(CutBaseConcreteHole[] hole)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadCutConcreteHole(string[] datas)
        {
        }
        /// <summary>
        /// This takes CutFrameElementPlane, a type separate from CutFrameEndGeneral and
        /// CutFrameFrameEnd below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteCutFrameElementPlane(CutFrameElementPlane[] hole)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadCutFrameElementPlane(string[] datas)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteCutFrameEndGeneral(CutFrameEndGeneral[] hole)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadCutFrameEndGeneral(string[] datas)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteCutFrameFrameEnd(CutFrameFrameEnd[] hole)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadCutFrameFrameEnd(string[] datas)
        {
        }
        /// <summary>
        /// The parameter type is plural, CutMultiFrames, while the method name is singular.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteCutMultiFrame(CutMultiFrames[] hole)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadCutMultiFrame(string[] datas)
        {
        }
        /// <summary>
        /// The type name is NotchCut, and the method name turns it round to CutNotch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteCutNotch(NotchCut[] hole)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadCutNotch(string[] datas)
        {
        }



        #endregion

        #region Bolts  
        /// <summary>
        /// This takes BoltPlatePlateCircle. The name says Radial, as does the anchor writer for
        /// AnchorFoundBasePlateCircle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBoltRadial(BoltPlatePlateCircle[] bolts)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadBoltRadial(string[] datas)
        {
        }
        /// <summary>
        /// This writer is not generic. It takes BoltLinear[] for any linear bolt type, while its
        /// reader picks the concrete type through its type argument T, and both take a key string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBoltLinearBase(BoltLinear[] bolts, string key)
        {
        }
        /// <summary>
        /// The new() constraint lets this method create T directly. Every type passed as T must
        /// derive from BoltLinear and have a public parameterless constructor, or the call will not
        /// compile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadBoltLinearBase<T>(string[] datas, string key) where T : BoltLinear, new()
        {
        }
        /// <summary>
        /// This takes AnchorFoundBasePlateCircle. The linear anchor type, AnchorFoundBasePlate,
        /// goes to WriteAnchorLinear.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteAnchorRadial(AnchorFoundBasePlateCircle[] bolts)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadAnchorRadial(string[] datas)
        {
        }
        /// <summary>
        /// This takes AnchorFoundBasePlate, the non-circular counterpart of the type taken by
        /// WriteAnchorRadial.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteAnchorLinear(AnchorFoundBasePlate[] bolts)
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReadAnchorLinear(string[] datas)
        {
        }
        #endregion

        #region BaseSaves
        /// <summary>
        /// Unlike the part writers, this takes a single ConnectionElement rather than an array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteConElementBase(ZENTEZO.Structures.Connections.ConnectionElement conel)
        {
        }
        /// <summary>
        /// The out parameter must be assigned on every return path. Callers therefore always get a
        /// defined index back, even when the returned element is the default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static T ReadConElementBase<T>(string[] datas, out int index) where T : ZENTEZO.Structures.Connections.ConnectionElement
        {
            // C# requires this assignment before the method returns, because index is an out
            // parameter.
            index = default(int);
            // default(T) is null whenever T is a reference type. A caller must check the result
            // before using it, and index comes back as 0.
            return default(T);
        }


        /// <summary>
        /// This takes a single BoltConnector, in the same way WriteConElementBase takes a single
        /// element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteBoltBase(BoltConnector bolt)
        {
        }
        /// <summary>
        /// This takes the current index and returns an int, which lets a caller chain reads through
        /// the same datas array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ReadBoltBase(BoltConnector bolt, string[] datas, int index)
        {
            // This gives 0 whatever index is passed in. For example, ReadBoltBase(bolt, datas, 5)
            // returns 0, so a caller that goes on from the result reads from position 0.
            return default(int);
        }
        #endregion
    }
}
