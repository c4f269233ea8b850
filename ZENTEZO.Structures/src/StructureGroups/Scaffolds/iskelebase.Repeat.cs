/*
 * Defines the shared base for scaffold structure groups and two concrete variants of it.
 * iskelebase derives from StructureGroup and implements IcontainShapes and IScaffoldInfo. It holds
 * a scaffold's settings: section selectors for each member group, split settings, creation flags,
 * offsets, load values, and stores for generated columns and frames. iskeleFlans and iskeleH
 * differ in the iskeleelemanhizalama value their edge-taking constructors pass to the base
 * constructor, and each overrides the internal CreateSampleElement hook. The static key strings
 * belong to the class, so every instance of either subclass shares them.
 */
using System.Collections.Generic;
using ZENTEZO.LearnedDesign.StructureGroups.Structures.Scaffolds.ScaffoldBraces;
using ZENTEZO.LearnedDesign.StructureGroups.Structures.Scaffolds.ScaffoldElements;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Enums.UserObjetcs;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.BaseElements.Base;
using ZENTEZO.Structures.StructureElements.FiniteElement;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.GeometryAndMath;
using ZENTEZO.Structures.StructureElements.GeometryAndMath.BasePoints;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureElements.StructureGeometry;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using ZENTEZO.Structures.StructureGroups.WallGroup;

namespace ZENTEZO.Structures.StructureGroups.Scaffolds;
/// <summary>
/// The class is abstract, so only a subclass such as iskeleFlans or iskeleH can be instantiated; it
/// overrides StructureGroup's update, finite element, move and copy members.
/// </summary>
public abstract class iskelebase : StructureGroup, IcontainShapes, IScaffoldInfo
{
    /// <summary>
    /// Holds a value of type iskeleelemanhizalama; the two subclasses each pass a fixed member of
    /// that type (horizantal or middle) to the base constructor that takes one.
    /// </summary>
    internal iskeleelemanhizalama ElementAling;


    public BeamGroup.BeamGroup propertybeamgroup;


    internal bool iscreatearkakorkuluk;
    internal bool iscreatearkakorkuluktruss;

    /// <summary>
    /// Reference-typed fields such as this array start as null until something assigns them.
    /// </summary>
    public EdgeBase[] Edges;
    double steplength;
    SplitInfo legnthsplit;
    bool isnonuniformdistance;
    internal int workingstorycount;
    internal SplitInfo verticalsplit;
    /// <summary>
    /// Each member group has its own SectionSelector field, so the section for one group can be
    /// chosen without affecting the others.
    /// </summary>
    internal SectionSelector columnsectionselector;
    internal SectionSelector stairsectionselector;
    internal SectionSelector wallframesectionselector;
    internal SectionSelector bracesectionselector;
    internal SectionSelector columndikmesectionselector;
    internal SectionSelector arkadikmesectionselector;
    internal SectionSelector steeldeckmainframesectionselector;
    internal SectionSelector steeldecktrussframesectionselector;
    internal SectionSelector diagonalsectionselcto;

    FrameSteelMaterial material;


    internal float b;
    internal float sheettingofset;
    internal bool iscreatestair;

    internal bool iscreatebrace;

    internal float columnarkadikmeofset;
    internal ScaffoldLoadType loadtype;
    internal float steepplatedeadload;
    /// <summary>
    /// The two live load values are doubles, while the other loads and offsets here are floats.
    /// </summary>
    public double liveload;

    public double topliveload;

    /// <summary>
    /// The [Public] attribute is applied here to a field rather than a property, and the field
    /// itself stays internal.
    /// </summary>
    [Public]
    internal bool yöndeğiştir;


    internal int[] disablewallbeamindex;
    /// <summary>
    /// Each list entry is an array of SteelColumn, so one entry groups several columns; the dış and
    /// iç lists keep two such column sets apart.
    /// </summary>
    List<SteelColumn[]> columnsdış;
    List<SteelColumn[]> columnsiç;
    /// <summary>
    /// One of several static key strings on this class; because they are static, all scaffold
    /// instances see the same values.
    /// </summary>
    static string keycolumns = "columns";
    static string keyyankorkuluk = "yankorkuluk";
    static string keycolumnarkadikme = "önkorkuluk";

    public float columndikmeofsetbottom;
    public float columndikmeofsettop;

    internal float caprazofsetbottom;
    internal float caprazofsettop;
    internal bool isbraceofsetsamewithcolumndikme;
    public TrusGeneralChord propertytruss;

    /// <summary>
    /// Settings for the truss members: height, top level offset and a split.
    /// </summary>
    internal float trussheight;
    internal float trusstoplevelofset;
    internal float korkulukuçkaçıklık;
    SplitInfo trusssplit;

    static string trussframekey = "arkakorkuluk";

    public Stair stairproperty;
    static string merdivenkey = "merdiven";



    static string keybasewoods = "basewoods";


    /// <summary>
    /// Initialized with an empty collection expression, so on a new instance this list starts empty
    /// rather than null, unlike most reference fields here.
    /// </summary>
    List<ZENTEZO.Structures.StructureElements.Frames.Frame[]> sheetingframes = [];
    static string keycolumndikme = "columnsdikme";

    float wallframelength;
    static string wallbeamkey = "wallframe";
    float cfdik;
    float cfparalel;
    float cs;
    float qiprivate;


    /// <summary>
    /// Settings for braces: a step count, two creation flags and an end offset.
    /// </summary>
    internal int bracestep;
    internal bool iscreateönkorkuluk;
    internal bool iscreatesinglebrace;
    internal float braceendofset;
    static string bracekeys = "braces";

    public int steeldeckverticalcount;
    public ScaffoldSurfaceType surfacetype;

    public bool iscreatewoodkalas;
    static string surfacekey = "kaplama";
    static string ahşapkalaskey = "ahşapkalas";
    static string steeldeckframeskey = "çeliktonozçubuklar";
    static string tekmelikframekey = "tekmelikframes";
    static string steeldecktrussframeskey = "çeliktonozaraçubuklar";


    /// <summary>
    /// Jagged array: each outer entry is its own array of celikiskelekalası, so inner lengths may
    /// differ.
    /// </summary>
    celikiskelekalası[][] katdöşemeleri;

    public float tekmelikyüksekliği;
    public float tekmelikkalınlığı;
    /// <summary>
    /// Frame is written fully qualified, which binds the name to the type in the Frames namespace
    /// even if another imported namespace also declares a Frame.
    /// </summary>
    ZENTEZO.Structures.StructureElements.Frames.Frame[] üstkatahşaplar;
    public static string sheetkeys = "steelplate";

    #region Base Props
    public override string MenuGroupType => default;

    [Public]
    public bool IsCreateArkaKorkuluk { get => true; set { } }

    [Public]
    public bool IsCreateArkaKorkulukTruss { get => true; set { } }

    /// <summary>
    /// The parameterless constructor of each subclass chains to this one.
    /// </summary>
    public iskelebase()
    {

    }

    #endregion

    #region Create
    /// <summary>
    /// Both subclasses' edge-taking constructors chain here, each passing its own fixed alignment
    /// value together with the edges.
    /// </summary>
    public iskelebase(EdgeBase[] edges,
                       iskeleelemanhizalama hizalama)
    {

    }



    [Public]
    public double StepLength { get => default; set { } }

    [Public]
    public SplitInfo LengthSplit { get => default; set { } }

    [Public]
    public bool IsNonUniformDistance { get => true; set { } }

    [Public]
    public int WorkingStoryCount { get => default; set { } }

    [Public]
    public SplitInfo VerticalSplit { get => default; set { } }
    [Public]
    public SectionSelector ColumnSectionSelector { get => default; set { } }
    [Public]
    public SectionSelector StairSectionSelector { get => default; set { } }
    [Public]
    public SectionSelector WallBeamSectionSelector { get => default; set { } }
    [Public]
    public SectionSelector BraceSectionSelector { get => default; set { } }
    [Public]
    public SectionSelector ColumnDikmeSectionSelector { get => default; set { } }
    [Public]
    public SectionSelector ArkaDikmeSectionSelector { get => default; set { } }
    [Public]
    public SectionSelector SteelDeckmainFrameSectionSelector { get => default; set { } }
    [Public]
    public SectionSelector SteelDeckTrussFrameSectionSelector { get => default; set { } }

    [Public]
    public SectionSelector DiagonalSectionSelector { get => default; set { } }

    [Public]
    public FrameSteelMaterial Material { get => default; set { } }

    public SteelColumn[] GetColumns()
    {
        return default;
    }

    public SteelBeam[] GetBraces()
    {
        return default;
    }


    #endregion

    #region Sheeting



    [Public]
    public float B { get => default; set { } }

    [Public]
    public float SheetingOfset { get => default; set { } }

    [Public]
    public bool IsCreateStair { get => true; set { } }

    [Public]
    public bool IsCreateBrace { get => true; set { } }

    [Public]
    public float ColumnArkaDikmeOfset { get => default; set { } }

    #endregion

    #region Sample

    public void CreateScafoldH(EdgeBase[] edges)
    {

    }
    #endregion

    #region  Structure Groups
    /// <summary>
    /// Protected override, so outside code reaches it through StructureGroup's own members rather
    /// than by calling it directly.
    /// </summary>
    protected override void UpdateStructureGroupsInner()
    {

    }



    [Public]
    public ScaffoldLoadType LoadType { get => default; set { } }

    [Public]
    public float SteelPlateDeadLoad { get => default; set { } }
    #endregion


    #region Finite
    /// <summary>
    /// Public override of StructureGroup's finite element creation step.
    /// </summary>
    public override void CreateFiniteElement()
    {

    }
    #endregion



    [Public]
    public bool Yondeğiştir { get => true; set { } }

    [Public]
    public int[] DisableWallRestraint { get => default; set { } }




    [Public]
    public float ColumnDikmeOfsetBottom { get => default; set { } }
    [Public]
    public float ColumnDikmeOfsetTop { get => default; set { } }

    [Public]
    public float CaprazOfsetBottom { get => default; set { } }
    [Public]
    public float CaprazOfsetTop { get => default; set { } }

    [Public]
    public float TrussHeight { get => default; set { } }
    [Public]
    public float TrussSideOfset { get => default; set { } }
    [Public]
    public float TrussTopLevelOfset { get => default; set { } }
    [Public]
    public float KorkuukUçkaçıklık { get => default; set { } }
    [Public]
    public SplitInfo TrussSplit { get => default; set { } }

    [Public]
    public float WallFramelength { get => default; set { } }

    [Public]
    public float Cf_dik { get => default; set { } }
    [Public]
    public float Cf_paralel { get => default; set { } }
    [Public]
    public float Cs { get => default; set { } }
    [Public]
    public float qi { get => default; set { } }
    [Public]
    public int BraceStep { get => default; set { } }

    [Public]
    public bool IsCreateOnKorkuluk { get => true; set { } }

    [Public]
    public bool IsCreateSingleBrace { get => true; set { } }

    [Public]
    public float BraceEndOfset { get => default; set { } }


    [Public]
    public int SteelDeckVerticalCount { get => default; set { } }
    [Public]
    public ScaffoldSurfaceType SurfaceType { get => default; set { } }

    [Public]
    public bool IsCreateWoodKalas { get => true; set { } }






    [Public]
    public float TekmelikYuksekliği { get => default; set { } }
    [Public]
    public float TekmelikKalınlığı { get => default; set { } }



    #region Move


    /// <summary>
    /// Takes a CopyData, the same argument type that CreateCopy takes.
    /// </summary>
    public override void Move(CopyData data)
    {

    }

    public override MoveInfo MoveInfo => default;
    #endregion

    /// <summary>
    /// The result is typed as StructureGroup, so a caller must cast it to reach scaffold-specific
    /// members.
    /// </summary>
    public override StructureGroup CreateCopy(CopyData data)
    {
        return default;
    }

    /// <summary>
    /// Unlike CreateCopy, this takes no CopyData argument; its result is also typed as
    /// StructureGroup.
    /// </summary>
    public override StructureGroup CreateCopyProperties()
    {
        return default;
    }

    /// <summary>
    /// Explicit interface implementation: GetShapes can be called only through an IcontainShapes
    /// reference, not through an iskelebase or subclass variable.
    /// </summary>
    ShapeBase[] IcontainShapes.GetShapes()
    {
        return default;
    }
}


/// <summary>
/// Concrete scaffold variant whose edge-taking constructor passes iskeleelemanhizalama.horizantal
/// to the base.
/// </summary>
public class iskeleFlans : iskelebase
{

    public iskeleFlans(EdgeBase[] edges) : base(edges, iskeleelemanhizalama.horizantal)
    {
    }


    /// <summary>
    /// Overrides the internal sample element hook; because it is internal, only code in the same
    /// assembly can call it.
    /// </summary>
    internal override void CreateSampleElement()
    {
    }
    /// <summary>
    /// Parameterless constructor that chains to the base parameterless constructor and passes no
    /// alignment.
    /// </summary>
    public iskeleFlans() : base()
    {

    }


}


/// <summary>
/// Concrete scaffold variant with the same members as iskeleFlans; its edge-taking constructor
/// passes iskeleelemanhizalama.middle instead.
/// </summary>
public class iskeleH : iskelebase
{


    public iskeleH(EdgeBase[] edges) : base(edges, iskeleelemanhizalama.middle)
    {
    }



    /// <summary>
    /// This variant's override of the internal sample element hook.
    /// </summary>
    internal override void CreateSampleElement()
    {
    }

    /// <summary>
    /// Parameterless constructor that chains to the base parameterless constructor and passes no
    /// alignment.
    /// </summary>
    public iskeleH() : base()
    {

    }


}
