using ExpressionerLib;
using FeMesher;
using ZENTEZO.CSICode;
using ZENTEZO.Drawings;
using ZENTEZO.Drawings.Conection;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.SectionCuts;
using ZENTEZO.FiniteElements.SectionCuts.SectionCutLoadManagers;
using ZENTEZO.FiniteElements.SoloSettings;
using ZENTEZO.Generals;
using ZENTEZO.Generals.GeneralFolder;
using ZENTEZO.GeometryProcesser;
using ZENTEZO.Mechanic;
using ZENTEZO.Mechanic.Forces;
using ZENTEZO.Structures.Basic;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.InputHelpers;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.ReniksCad;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Usermakros.SectionMacros;
using ZENTEZO.Structures.Usermaterials;
using ZENTEZO.Structures.Usermaterials.PropForm;
using ZENTEZO.Structures.UserPlugins;
using ZENTEZO.Tebligat;
using ZENTEZO.UI;
using ZENTEZO.UI.ResultUI.SectionTablars;
using ZENTEZO.UI.Verification;
using ZENTEZO.Xbim;
using ZENTEZO.Xbim.InputProcesser;
using ZENTEZO.Xbim.OutputProcesser;
using ZENTEZO.Xbim.SharedClasses;
using System.Windows;
using Xbim.Ifc;
using Graphic3D;
using Basic3DGeometryLib.ToReniks;
using Basic3DGeometryLib;
using SectionDesigner;
using ZENTEZO.Graphics.ToBimCam;
using ZENTEZO.Exported.BimDrawing;
using ZENTEZO.Exported.DesignReport;
using ZENTEZO.FiniteElements.NonLinierResults;
using ZENTEZO.FiniteElements.SectionCuts.SectionGraphics;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Materials.FrameMaterials;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Prova;
using ZENTEZO.Structures.Preferences;
using ZENTEZO.Structures.CalculationModelGenerals;
using SectionDesigner.Library.HssSection;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.StructureElements.Grouping;
using ZENTEZO.Structures.StructureElements.FrameElements;
using ZENTEZO.Graphics.ComonGraph;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Loads.LoadCreations;
using ZENTEZO.Structures.Constarints;
using ZENTEZO.FiniteElements.DiafragmaSystem;
using ZENTEZO.UI.ToolPlugins;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.EarthQuakeBases;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.FiniteElements.Options.AsdAllb;
using ZENTEZO.FiniteElements.Options.EurocodeType1;
using ZENTEZO.FiniteElements.Options.IsCode2009;
using ZENTEZO.FiniteElements.Options.NotSociety;
using ZENTEZO.FiniteElements.Options.ResponseSpecDynamics;
using ZENTEZO.Structures.DesingCodes.CodeGroupLibs.IsCode2010Groups;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.NodeConnections;
using ZENTEZO.Structures.Connections.CubeConnections;
using ZENTEZO.Structures.Connections.CantenaorFixerConnections;
using SectionDesigner.PFC_Section;
using SectionDesigner.UPE_Section;
using ZENTEZO.Structures.Connections.ConnectionWithOwnPlate;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.InputHelpers.xml;
using ZENTEZO.Xbim.OpenThreed;
using ZENTEZO.Structures.StructureElements.FoundationAndSoilElements;
using ZENTEZO.FeDrawing.ReportSheetXlsx;
using System.Linq;
using ZENTEZO.Structures.Usermakros.MaterialMacros;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace ZENTEZO.Structures
{
    public partial class Structure : UserMacroContainer
    {

        /// <summary>
        /// This filter is static and is shared by every Structure instance. The internal
        /// constructor reads the current company from it, so changing it affects all new
        /// structures.
        /// </summary>
        public static SectionFilter GeneralSectionFilter = new SectionFilter();




        /// <summary>
        /// Static reference to the structure currently shown in the UI. Only one can be current at
        /// a time.
        /// </summary>
        public static Structure CurrentUIStructure;

        internal LoadInfos LoadsInfos;

        private AddedNewMaterialDelegate addedNewMaterial;


        /// <summary>
        /// Kullanıcı tarafından diğer başka bir yapıdan farklı bir malzeme tanımlanırsa bu event çalışır
        /// </summary>
        public event AddedNewMaterialDelegate AddedNewMaterial
        {
            add
            {
            }

            remove
            {
            }
        }
        private AddedNewMaterialDelegate removedMaterial;
        public event AddedNewMaterialDelegate RemovedMaterial
        {
            add
            {
            }

            remove
            {
            }
        }

        public List<MaterialBase> materials;

        /// <summary>
        /// Set to false again in the internal constructor, so a new structure never starts in this
        /// mode.
        /// </summary>
        public bool isonlydüşeymodal = false;

        /// <summary>
        /// These default unit strings are set again in the internal constructor and must be kept
        /// the same in both places.
        /// </summary>
        public string LengthUnit = "MM";
        public string LengthConnectionUnit = "CM";


        public string ForceUnit = "KN";
        public string DeflectionUnit = "MM";
        public bool isyeniburkulmasistemi;
        public bool issamenamefordiffrentprefix = false;



        public TowerBlock[] Towers;

        public string FilePath;
        public object EditionalLoadData;

        private bool IsRequireNaming_private;
        internal bool lantaviaFarklıDiyaframAcık = false;



        public StructureDesignResultContainer DesignResult;
        public bool IsDesignConnections = false;
        /// <summary>
        /// Marked obsolete, so new code should not read or write this flag.
        /// </summary>
        [Obsolete]
        internal bool issolvebuckling_old;
        private bool p_isgroupfixedframe = false;

        private bool isanalysed = false;

        public bool IsTasarımYapıldı;

        private string p_projectname;


        private string p_firmaİsmi;




        private NamingSortOption p_namingoption;



        public bool IsLANTAVIAISKELE;
        public bool IsTamSürüm;

        public bool IsAnalysisRequired;


        private int p_state;




        private string p_xmlformat;


        /// <summary>
        /// Set once per instance, and StructureId exposes it read-only.
        /// </summary>
        internal readonly string structureid;




        public CodeGroup DesignCodeGroup;

        private DesignAndLoadParameter p_desgnparameter;
        private SectionFilter p_sectionfilter;

        private GridSystem p_akssystem;




        internal List<StructureElement> structureelements;

        internal List<StructureGroup> structuregroups;

        #region Shapes
        private List<ShapeBase> shapes;
        #endregion

        internal List<SelectionGroup> selectiongroups;

        public List<UserMacroBase> usermacros;
        private List<DetailBase> connections;
        public List<ConnectionElement> connectionelements;

        /// <summary>
        /// Backing field for the LoadManager property. The other load managers below are separate
        /// instances, kept for analysis, foundation and automatic-load runs.
        /// </summary>
        private ZENTEZO.FiniteElements.LoadManager p_loadmanager;


        /// <summary>
        /// Analiz işlemleri sırasında kullanılacak
        /// </summary>
        public ZENTEZO.FiniteElements.LoadManager MainLoadmanager;

        /// <summary>
        /// İzotak ile iskele projelendirmesindeki temelden gelen tekillikleri birleştirebilmek için eklendi.
        /// </summary>
        public ZENTEZO.FiniteElements.LoadManager FoundationLoadManager;

        /// <summary>
        /// Tek kombinasyon uygularak taşıyıcı kuyu yüklemeleri için kullanılan analiziçn ayrı bir load manage
        /// </summary>
        public ZENTEZO.FiniteElements.LoadManager AutomaticLoadLoadmanager;


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void SaveGeneralSettings()
        {
        }


        #region BUILD ISKELE
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void SetİzyapDesignSet()
        {

        }
        #endregion

        #region Sectioncuts
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public SectionCutGroups[] GetAllSectionCuts()
        {


            return null;

        }
        #endregion





        #region Material Procesess


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void SetİskeleDefault()
        {



        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public FrameMaterial[] GetAllMeterials()
        {


            return null;
        }



        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public bool AddMaterial(MaterialBase material)
        {


            return true;
        }



        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public string GetNewMaterialName()
        {
            return null;
        }

        /// <summary>
        /// Materialde konacak ismin zaten var olup olmadığını test eder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public bool ExistMaterialName(MaterialBase material)
        {


            return true;

        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public bool ExistMaterialName(string materialname)
        {


            return true;

        }




        /// <summary>
        /// Elementlerde aynı materiali kullanan varsa direk silmez
        /// </summary>
        /// <param name="material"></param>

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void RemoveMetarial(params MaterialBase[] material)
        {
        }




        #endregion

        #region Diğer





        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public object[] GetAllObjects()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void ClearAutomaticLoad()
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void ClearDeisgnData()
        {

        }


        /// <summary>
        /// Builds an empty structure with the given id, and this is the only constructor shown that
        /// assigns the read-only id. Every list is created here, so callers can add items to any
        /// collection without checking for null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal Structure(string structureid)
        {


            // structureid is readonly, so it can only be set here, in a field initializer or in
            // another constructor, and it cannot change later.
            this.structureid = structureid;

            // These lists must exist before the property setters below run, because those setters
            // may touch the model's collections.
            materials = new List<MaterialBase>();
            structureelements = new List<StructureElement>();
            structuregroups = new List<StructureGroup>();
            connections = new List<DetailBase>();

            connectionelements = new List<ConnectionElement>();
            selectiongroups = new List<SelectionGroup>();
            shapes = new List<ShapeBase>();
            usermacros = new List<UserMacroBase>();
            // A new structure starts as not analysed but needing analysis, so the first analysis
            // request always runs.
            IsAnalysed = false;
            IsAnalysisRequired = true;
            isonlydüşeymodal = false;
            lantaviaFarklıDiyaframAcık = false;
            // These unit values repeat the field initializers on purpose, so the defaults are set
            // again even if the initializers change. Lengths are in MM, connection lengths in CM,
            // forces in KN and deflections in MM.
            LengthUnit = "MM";
            LengthConnectionUnit = "CM";
            ForceUnit = "KN";
            DeflectionUnit = "MM";

            // This placeholder name is assigned through the property, not the backing field, so
            // any logic in the setter runs for it as well.
            ProjectName = "EMPTY";
            // The null-conditional operator leaves the company name null when the shared filter
            // has no current company, instead of throwing.
            Firmaİsmi = Structure.GeneralSectionFilter.CurrentFirma?.FirmaIsmi;
            NamingOption = new NamingSortOption();
            usersections = new List<SectionMacro>();

            // This check lets a grid system that was already set while the object was being built
            // stay in place; a new one is created only when none exists.
            if (AksSystem == null)
            {
                AksSystem = new GridSystem();
            }
        }

        /// <summary>
        /// Özellikle Xbim tarafında kesimin analizinden elde edilen verileri çıkarmak için kullanıyoruz.
        /// </summary>
        /// <param name="number"></param>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public StructureElement[] FindElementFromNumberofEquation(int number)
        {


            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public async void Controlnaming_arkaplan(bool clearall)
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public bool Controlnaming()
        {


            return true;

        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private bool ControlnamingCore(bool clearall)
        {


            return true;

        }






        public bool IsRequireNaming
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {


                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {

            }
        }



        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void UpdateSectionMechanicalproperties(int? startyüzde = null, int? endyüzde = null)
        {


        }





        /// <summary>
        /// Public constructor. If no design code group has been chosen, it falls back to the
        /// as-built group so DesignCodeGroup is not left null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public Structure(bool CreateLoodsAks = true, bool innerstructure = false)
        {



            // This keeps any code group set earlier and only fills it in when it is still null.
            if (DesignCodeGroup == null)
            {
                DesignCodeGroup = CodeGroup.AsBuiltDesignGroup;
            }


        }

        #endregion




        #region Tüm yapının parça ve assembly durumlarını verir.
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public DrawingAssembly[] GetStructureAllAssembliesOnlyDifferent()
        {





            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public ConstraintBase[] GetAllConstraints(bool onlynewsavesystem = true)
        {



            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public DrawingAssembly[] GetStructureAllAssemblies()
        {




            return null;

        }


        /// <summary>
        /// Kaynak birliği olmayan parçalar bulunuyor.
        /// </summary>
        /// <param name="isassemblied"></param>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public IDrawingPart[] GetStructureAllPartsOnlyDifferent(bool isassemblied)
        {








            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public IDrawingPart[] GetAllDrawingPart()
        {


            return null;
        }
        /// <summary>
        /// Aslında tower bloklarının parçalarda ayrı olmasından gelen bir kural var.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public IDrawingPart[] GetStructureAllPart(bool isassemblied, bool addboltanchor = false)
        {




            return null;
        }






        #endregion






        #region Properties




        public bool isgroupfixedframe
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {




                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
            }
        }





        public bool IsAnalysed
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {




                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {


            }
        }




        public string ProjectName
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {


                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {

            }
        }



        public string Firmaİsmi
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {


                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
            }
        }



        public NamingSortOption NamingOption
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {


                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
            }
        }


        #endregion


        #region Load procesessss

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void SetİskeleLoad()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void SetDefaultLoadCases()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void SetDefaultLoads()
        {

        }
        #endregion





        public bool IsZentezo4SteelProject
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return true;
            }
        }




        /// <summary>
        /// The setter is internal, so code outside this assembly can read the state but cannot
        /// change it.
        /// </summary>
        public int StructureState
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {

                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            internal set
            {

            }
        }







        /// <summary>
        /// Isketchup eklentisi ile gönderilmiş bir model varsa lantavia dosyası kaydedilmiştir.
        /// Sonra birçok kez kaydedilir.
        /// 1-Bilerek kaydedilmemiştir.
        /// 2-Unutulmuştur.
        /// 3-Her halükarda diğer eklentilerle yapılan modeller hariç olmak üzere lantavia dosyası tüm modeller için kaydedilmeli diye bir kural konmuştur.
        /// </summary>
        public string LANTAVIAFile
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return null;

            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void ChangeStructureState()
        {



        }
        /// <summary>
        /// Yapının idsini verir.
        /// structureid is read-only
        /// </summary>
        public string StructureId
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return null;
            }
        }

        public EartQuakeCodeBase EarthQuakeCode
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return null;
            }
        }
        public SteelCodeBase SteelDesignCode
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return null;
            }
        }



        public DesignAndLoadParameter DesingLoadParameter
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {




                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {

            }
        }



        public SectionFilter SectionFilter
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {



                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {


            }
        }


        public GridSystem AksSystem
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {


                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {

            }
        }
        #region Tools





        #region Selection Groups
        #region SelectionGroup
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public bool IsExistSelectionGroupname(string name)
        {

            return true;



        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public string FindEmtySelectionGroupName(string name)
        {



            return null;

        }



        public SelectionGroup[] Selectiongroups
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {




                return null;
            }
        }


        /// <summary>
        /// These selection-group methods are only marked NoInlining, unlike the other members,
        /// which also disable optimization.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddSelectionGroup(params SelectionGroup[] group)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveSelectiongrroup(params SelectionGroup[] group)
        {

        }


        #endregion


        #endregion

        #region Gets
        /// <summary>
        /// Bütün eleman grupları bir dizi olarak verilmiştir.
        /// Aynı zamanda akıllı seçimlerde kullanılıyor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public StructureElement[] GetStructuralElement(StElementType elementtype = StElementType.All)
        {



            return null;
        }
        /// <summary>
        /// Bütün eleman grupları bir dizi olarak verilmiştir.
        /// Aynı zamanda akıllı seçimlerde kullanılıyor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public StructureElement[] GetStructuralElementAll(StElementType elementtype = StElementType.All)
        {



            return null;
        }


        #region GetAnalysisProccess
        /// <summary>
        /// Analiz önce yapılması gerekiyorsa sadece gömülmü elementleri verir.
        /// </summary>
        /// <param name="elementtype"></param>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public StructureElement[] GetStructuralElementAllForAnalysis(StElementType elementtype = StElementType.All)
        {



            return null;

        }
        #endregion

        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConnectionElement[] FindShapeCongruent(ConnectionElement element, ShapeCongruentOption mode)
        {


            return null;

        }




        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public StructureBaseElement[] FindShapeCongruent(StructureBaseElement element, ShapeCongruentOption mode)
        {


            return null;




        }

        public StructureGroup[] StructureGroups
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {


                return null;

            }
        }



        #region Connections


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public DetailBase[] GetDetails(bool addcompounddetails = true)
        {


            return null;
        }


        #region Connection Options



        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public DetailBase[] GetAllDetails_ForDrawing(bool isadddetail = false)
        {






            return null;




        }


        #endregion


        #endregion


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public NodeSt[] GetStructureNodesOnlyConnected()
        {



            return null;

        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public NodeSt[] GetStructureNodes()
        {



            return null;

        }





        #region TowerBlocks




        #region Additions


        /// <summary>
        /// Yapıya yeni taşıyıcı birimşer eklenmiştir.
        /// </summary>
        /// <param name="elements"></param>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void AddElements(StructureBaseElement elements, bool addgraphic = true)
        {



            return;
        }

        /// <summary>
        /// Yapıya yeni eklemeler yapar.
        /// </summary>
        /// <param name="elements"></param>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void AddElements(StructureBaseElement[] elements, bool addgraphic = true)
        {



            return;
        }
        #endregion


        #endregion TowerBlocks


        #region Shapes

        public ShapeBase[] Shapes
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {


                return null;
            }
        }










        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void AddShapes(params ShapeBase[] shapes)
        {



        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void RemoveShapes(params ShapeBase[] shapes)
        {



        }

        /// <summary>
        /// Yapının elemanlarında değişiklik olduğunda bağlantı elemanları düzenlemek için kullanılıyor.
        /// Ancak çok hızlı bu yüzden çok fazla nesne olması durumunda uygulanırken performans düşürebiliyor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void UpdateConnectionsForElements(params StructureElement[] addedelements)
        {




        }


        #endregion

        #region StructureGroup
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void AddStructureGroups(params ZENTEZO.Structures.StructureGroups.StructureGroup[] structuregrups)
        {




        }
        #endregion


        #region Connection Elements

        /// <summary>
        /// Bağlantı elmanlarının eklenmesi. Diğer taylarda yapılan değişliklerden sonra direk kullanılmaz.
        /// 1- Düzenleme için FixConnections kullanılacak
        /// 2- Yeni eklema için bu elementler eklenecek.
        /// </summary>
        /// <param name="elements"></param>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void AddConnectionElements(params ConnectionElement[] elements)
        {




            return;
        }



        /// <summary>
        /// Son düzenlemeler sonucu yapıda meydana gelen değişikliketden kaynaklanan geridekalma sorunu düzeltilip bağlantı elemanlarının bulunması.
        /// </summary>
        /// <param name="elements"></param>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void FixConnections(params ConnectionElement[] elements)
        {



        }



        #endregion




        #region Details
        #region Connection


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void AddDetails(params DetailBase[] connection)
        {


        }


        #endregion

        #endregion

        #region Elementtleri silirken kullandığımız procees durumları

        /// <summary>
        /// Bu yapının içerisinde olan elementleri siler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void DeleteAllId()
        {




        }


        /// <summary>
        /// Bu yapının içerisinde olan elementleri idsini 0 a set the edesin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void ResetAllId()
        {



        }



        /// <summary>
        /// Internal helper. The public DeleteAllId and ResetAllId act on the whole structure, while
        /// this one acts only on the given elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void DeleteIds(StructureBaseElement[] elements)
        {




        }


        #endregion



        #region Advenced method use to find free id
        /// <summary>
        /// Finds an element id that is not yet in use. The connection version below does the same
        /// for connections, which keep their own id range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        int FindFreeElementId()
        {


            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        int FindFreeConnectionId()
        {


            return 0;
        }

        #endregion

        #region Remove



        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void RemoveElements(StructureBaseElement element)
        {



            return;
        }



        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void RemoveElements(StructureBaseElement[] elements)
        {



            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void RemoveStructureElements(params StructureElement[] structureelements)
        {



        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void RemoveStructureGroups(params ZENTEZO.Structures.StructureGroups.StructureGroup[] structuregroups)
        {



        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void RemoveDetails(params DetailBase[] connection)
        {



        }
        #endregion

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void AddAutoSizeToDegisken(string name, bool isUseProperty, StructureBaseElement element = null)
        {


        }


        #region Analysis Model


        /// <summary>
        /// This is the main load manager. MainLoadmanager, FoundationLoadManager and
        /// AutomaticLoadLoadmanager are separate public fields and are not changed through this
        /// property.
        /// </summary>
        public ZENTEZO.FiniteElements.LoadManager LoadManager
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {




                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {


            }
        }


        /// <summary>
        /// Sonlu elaman modeli oluşturulan son yapının depolanmasıdır. Modelde değişiklik olduğunda ve aynı zamanda bu özellik null ise analiz yeniden yapılması gerekiyor.
        /// </summary>
        public FeStructure LastFEyapı
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {




                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {


            }
        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void BindFeModel(FeaModelType tip)
        {


        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public FeStructure GetFiniteElementStructure()
        {

            return null;
        }
        /// <summary>
        /// The optional flags let the FE model be built without auto-splitting, without deleting
        /// external cases, or without connecting surface meshes. The defaults are no split, delete
        /// external cases, and connect surface meshes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]

        public FeStructure GetFiniteElementStructure(bool applyautosplit, bool isdeleexternalcase = true, bool connectsurfacemesh = true)
        {



            return null;
        }






        /// <summary>
        /// Bu bir 3 boyutlu kütüphane olmayana kader. 
        /// Taşıyıcı yapı özellikleri ile birlikte FEA dönüşülük. Malzemelerin de bu kütüphanede olmaması gerekiyor. Düğümler gerçek yerlerinde, ancak özelikler burada oluşturulan yapıda olmalı.
        /// Bu FE*** özellikleri burada örnek olarak bulunmamalı,oraya bakanlara da anlatmak lazım.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public FeStructure GetFoundationFeaModel()
        {




            return null;
        }



        #endregion


        #region Structure ZView Option for FEA

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void UpdateZViewOption()
        {


        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void UpdateNodeZView(NodeSt node)
        {







        }
        #endregion

        /// <summary>
        /// Yapının tamamlanmış haline göre burada tek tüm kullanılacak mesafelerin belirlenmesini sağlar.
        /// Diyafram sistemi için kullanılan kes akslarının oluşturulması gibi amaçlar için kullanmamız gerkiyor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void FindMin_Max_z(out double zmin, out double zmax)
        {



            // Zero is the result when there are no nodes to measure.
            zmin = 0;
            zmax = 0;

        }




        /// <summary>
        /// Eleman sayılarına göre ayna dataların ayarlaması yapılıyor. Sadece data eleman ilişkileri güncelleniyor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {






        }
        #region FEA Settings
        /// <summary>
        /// Creates the analysis options used for the finite element run. This method is only marked
        /// NoInlining and not NoOptimization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZENTEZO.FiniteElements.Options.AnalysisOption CreateFeAnalysisOption()
        {


            return null;


        }

        #endregion



    }
}
