using System;
using FeMesher;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.SectionCuts;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Shapes;
using System.Windows;
using Xbim.Ifc;
using SectionDesigner;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Constarints;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureGroups;
using System.Linq;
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


        #region BUILD ISKELE
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void SetİzyapDesignSet()
        {

        }

        #endregion
        #region Sectioncuts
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
        public void ClearAutomaticLoad()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private bool ControlnamingCore(bool clearall)
        {


            return true;

        }

        #endregion
        #region Tüm yapının parça ve assembly durumlarını verir.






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

        #endregion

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

        #region Tools
        #region Selection Groups
        #region SelectionGroup
        #endregion
        #endregion
        #region Gets
        #region GetAnalysisProccess
        #endregion
        #endregion



        #region Connections


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public DetailBase[] GetDetails(bool addcompounddetails = true)
        {


            return null;
        }

        #region Connection Options
        #endregion
        #endregion
        #region TowerBlocks
        #region Additions
        #endregion
        #endregion TowerBlocks
        #region Shapes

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
            foreach (var detail in connection)
            {
                if (Connections.Contains(detail))
                    continue;
                detail.Structure = this;
                Connections.Add(detail);
            }
        }

        #endregion
        #endregion
        #region Elementtleri silirken kullandığımız procees durumları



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
        #region FEA Settings

        #endregion



    }
}
