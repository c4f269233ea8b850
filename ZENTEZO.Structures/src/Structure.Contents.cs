/*
 * Keeps the model's registries in step: materials, elements, groups, details and connection parts
 * enter and leave the structure through the Add and Remove methods here. Each Add sets the item's
 * Structure back reference, gives it an id if it has none, and ends by calling the matching
 * internal hook. Adding elements runs UpdateConnectionsForElements, which merges member ends onto
 * shared nodes within NodeTolerance and links the elements meeting at each node in both
 * directions. Removing elements undoes those links, drops their details and resets their ids to
 * -1. Groups and details go through the element and connection-part paths, so their members come
 * and go with them. Load cases are built on LoadManager, and separate LoadManager fields hold
 * other analyses.
 */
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
        /// Static, so this one filter object is shared by every Structure in the process.
        /// </summary>
        public static SectionFilter GeneralSectionFilter = new SectionFilter();




        /// <summary>
        /// Static: it holds a single structure for the whole process, not one per instance.
        /// </summary>
        public static Structure CurrentUIStructure;

        internal LoadInfos LoadsInfos;

        /// <summary>
        /// Backing delegate for AddedNewMaterial; the explicit add and remove accessors combine and
        /// detach handlers on it.
        /// </summary>
        private AddedNewMaterialDelegate addedNewMaterial;


        /// <summary>
        /// Kullanıcı tarafından diğer başka bir yapıdan farklı bir malzeme tanımlanırsa bu event çalışır
        /// </summary>
        public event AddedNewMaterialDelegate AddedNewMaterial
        {
            add
            {
                addedNewMaterial += value;
            }

            remove
            {
                addedNewMaterial -= value;
            }
        }
        /// <summary>
        /// Backing delegate for RemovedMaterial; RemoveMetarial invokes it once for each material
        /// it actually takes out of the list.
        /// </summary>
        private AddedNewMaterialDelegate removedMaterial;
        public event AddedNewMaterialDelegate RemovedMaterial
        {
            add
            {
                removedMaterial += value;
            }

            remove
            {
                removedMaterial -= value;
            }
        }

        /// <summary>
        /// Frame, weld and other MaterialBase items. Names are compared through MaterialName, and
        /// RemoveMetarial keeps any material an element still uses.
        /// </summary>
        public List<MaterialBase> materials = new List<MaterialBase>();

        public bool isonlydüşeymodal = false;

        /// <summary>
        /// Parsed case-insensitively by LengthScale; a value that is not a CalculateMetric name
        /// falls back to mm.
        /// </summary>
        public string LengthUnit = "MM";

        /// <summary>
        /// Metres in one unit of the model's lengths (LengthUnit "MM": 0.001). The analysis model
        /// and the member design work in N and m: FeStructureCreater and the design read the
        /// model's lengths and sections through this.
        /// </summary>
        public double LengthScale => SectionDesigner.Calculater.SectionCalculater.MetricScale(Enum.TryParse(LengthUnit, true, out SectionDesigner.Calculater.CalculateMetric unit) ? unit : SectionDesigner.Calculater.CalculateMetric.mm, SectionDesigner.Calculater.CalculateMetric.M);
        /// <summary>
        /// A separate unit string that LengthScale does not read.
        /// </summary>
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
        /// Readonly, so only a constructor of Structure can assign it.
        /// </summary>
        internal readonly string structureid;




        public CodeGroup DesignCodeGroup;

        private DesignAndLoadParameter p_desgnparameter;
        private SectionFilter p_sectionfilter;

        private GridSystem p_akssystem;




        internal List<StructureElement> structureelements;

        internal List<StructureGroup> structuregroups;

        #region Shapes
        private List<ShapeBase> shapes = new List<ShapeBase>();
        #endregion

        internal List<SelectionGroup> selectiongroups;

        public List<UserMacroBase> usermacros = new List<UserMacroBase>();
        private List<DetailBase> connections;
        /// <summary>
        /// AddConnectionElements keeps this list free of nulls and repeats; FixConnections and
        /// RemoveDetails prune it.
        /// </summary>
        public List<ConnectionElement> connectionelements = new List<ConnectionElement>();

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


        /// <summary>
        /// The order matters. ClearAutomaticLoad runs while the old cases still exist, so it can
        /// find the crane cases. Then every case is cleared before SetDefaultLoads builds the new
        /// set, and IsLANTAVIAISKELE is already true when that happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void SetİskeleDefault()
        {
            // A scaffold project: its automatic loads go and it takes its own load cases.
            IsLANTAVIAISKELE = true;
            ClearAutomaticLoad();
            LoadManager.ClearLoadCases();
            SetDefaultLoads();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public FrameMaterial[] GetAllMeterials()
        {
            // Only FrameMaterial items are returned, so weld and other materials are left out.
            // Each call builds a new array.
            return materials.OfType<FrameMaterial>().ToArray();
        }



        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public string GetNewMaterialName()
        {
            // The first of Material1, Material2, ... that no material of the structure has.
            int i = 1;
            // Counts up from 1 and stops at the first free number. For example, with Material1 and
            // Material3 present, 1 is taken, 2 is free, and the method returns Material2.
            while (ExistMaterialName("Material" + i))
                i++;
            return "Material" + i;
        }

        /// <summary>
        /// Materialde konacak ismin zaten var olup olmadığını test eder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public bool ExistMaterialName(MaterialBase material)
        {
            // Another material of the structure already has its name.
            return materials.Any(m => m != material && MaterialName(m) == MaterialName(material));
        }
        /// <summary>
        /// Unlike the overload that takes a material, this one has no item to skip, so a material
        /// matches its own name. The == comparison is ordinal and case-sensitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public bool ExistMaterialName(string materialname)
        {
            return materials.Any(m => MaterialName(m) == materialname);
        }

        /// <summary>
        /// Takes a frame material's Name first, then a weld material's Name. Anything else, or a
        /// frame whose Name is null, falls through to ToString().
        /// </summary>
        static string MaterialName(MaterialBase material)
        {
            return (material as FrameMaterial)?.Name ?? (material as WeldMaterial)?.Name ?? material.ToString();
        }




        /// <summary>
        /// Elementlerde aynı materiali kullanan varsa direk silmez
        /// </summary>
        /// <param name="material"></param>

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void RemoveMetarial(params MaterialBase[] material)
        {
            // Each material is handled on its own: if any element still uses it, it stays and the
            // others are still tried.
            foreach (var item in material)
            {
                if (structureElements.Any(e => e.Material == item))
                    continue;
                // The event fires only when Remove returned true, so a material not in the list
                // raises nothing.
                if (materials.Remove(item))
                    removedMaterial?.Invoke(item);
            }
        }

        #endregion
        #region Diğer

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void ClearAutomaticLoad()
        {
            // The automatic (snow, wind, self weight, crane) and external cases go with their loads.
            LoadManager?.ClearExtarnalCaseAndAutoLoads();
            // Because the call is null-conditional, a null LoadManager skips the argument
            // expression as well, so LoadCases is never read on null. ToArray snapshots the crane
            // cases before RemoveLoadCase changes the collection.
            LoadManager?.RemoveLoadCase(LoadManager.LoadCases.OfType<ZENTEZO.FiniteElements.Loads.LoadCases.LoadCase>().Where(c => c.CaseType == ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Crane).ToArray());
            // Drops the separate manager together with the automatic loads.
            AutomaticLoadLoadmanager = null;
        }

        /// <summary>
        /// Returns true on every path. With clearall the marking runs even when IsRequireNaming is
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        private bool ControlnamingCore(bool clearall)
        {
            // The parts are marked again when the model changed since the last marking, or when
            // all marks are to be given anew.
            if (!clearall && !IsRequireNaming) return true;
            new CongruentFinders.CongruentManager(this).CalculateAll(0, 100);
            // The flag is reset only after CalculateAll returns. If that call throws, the flag
            // stays set and the next call tries again.
            IsRequireNaming = false;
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
            // A scaffold carries its own weight, the service load on its decks and the wind.
            var dead = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("DEAD") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            // Turns on the downward (Z) part of the automatic self weight. SelfWeightFactor 1
            // takes it at full size.
            dead.AutomaticSelfWeight.ValueZ = true;
            var service = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("SERVICE") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Live, ExternalCase = false };
            var wind = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("WIND") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Wind, ExternalCase = false };
            // Three cases are added in one call: DEAD, SERVICE and WIND. Only DEAD carries self
            // weight; none is an external case.
            LoadManager.AddLoadCase(dead, service, wind);
        }
        /// <summary>
        /// The default pair holds DEAD, with the members' self weight at factor 1 in Z, and LIVE,
        /// with no automatic loads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void SetDefaultLoadCases()
        {
            // The dead load with the self weight of the members (downwards), and the live load.
            var dead = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("DEAD") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Dead, ExternalCase = false, SelfWeightFactor = 1 };
            dead.AutomaticSelfWeight.ValueZ = true;
            var live = new ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseStatic("LIVE") { CaseType = ZENTEZO.FiniteElements.Loads.LoadCases.LoadCaseType.Live, ExternalCase = false };
            LoadManager.AddLoadCase(dead, live);
        }

        #endregion

        public EartQuakeCodeBase EarthQuakeCode
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                // Null when no design code group is set.
                return DesignCodeGroup?.EartQuakeCode;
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




                return p_desgnparameter;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                p_desgnparameter = value;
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


        /// <summary>
        /// The result is a plain copy when addcompounddetails is false, so changing the array does
        /// not touch Connections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public DetailBase[] GetDetails(bool addcompounddetails = true)
        {
            // The model's details, and with addcompounddetails the sub details inside them.
            if (!addcompounddetails) return Connections.ToArray();
            var result = new List<DetailBase>();
            // Depth-first walk. Stack(IEnumerable) pushes in order, so the last top-level detail
            // is popped first. For a detail A with sub B, and B with sub C, the result is A, B, C.
            var stack = new Stack<DetailBase>(Connections);
            while (stack.Count > 0)
            {
                var detail = stack.Pop();
                // Skips a detail already taken. A sub detail shared by two parents, or a loop of
                // sub links, is listed once and the walk ends.
                if (result.Contains(detail)) continue;
                result.Add(detail);
                foreach (var sub in detail.ConnectionSubElements)
                    stack.Push(sub);
            }
            return result.ToArray();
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
            // A member's ends take the model's node at that point (or a new one), and the
            // elements meeting at a node become connected to each other.
            var nodes = GetStructureNodes().ToList();
            // One working node list serves the whole call. Nodes created for earlier elements in
            // the same call join it, so two new frames meeting at a fresh point end up on one
            // node.
            foreach (var element in addedelements)
            {
                if (element is StructureElements.Frames.Frame frame)
                {
                    // Only frames get their end nodes matched here, from DrawStart and DrawEnd.
                    // Other elements keep the Nodes they already have.
                    frame.StartNode = FindOrAddNode(nodes, frame.DrawStart, frame.StartNode);
                    frame.EndNode = FindOrAddNode(nodes, frame.DrawEnd, frame.EndNode);
                }
                // An element with no node array skips the linking step; a frame has still had its
                // end nodes matched above.
                if (element.Nodes == null) continue;
                // A shape's edges have no nodes until they are meshed.
                foreach (var node in element.Nodes.Where(n => n != null))
                {
                    // Registers the element on the node only once, even when this method runs
                    // again for the same element.
                    if (!node.IsOnElement(element))
                        node.AddStructureElement(element);
                    foreach (var other in node.StructureElements.Where(o => o != element))
                    {
                        // Links are made in both directions, each only if missing. An element
                        // already in the model thus learns of the new one, and repeat calls add no
                        // duplicates.
                        if (!element.GetConnectedElementsAll().Contains(other))
                            element.AddConnectedElements(other);
                        if (!other.GetConnectedElementsAll().Contains(element))
                            other.AddConnectedElements(element);
                    }
                }
            }
        }

        /// <summary>
        /// Distance within which two member ends share a node.
        /// </summary>
        internal const double NodeTolerance = 1e-6;

        /// <summary>
        /// The first node in the list within NodeTolerance wins. Failing that, the element's
        /// current node is reused if it still lies at the point; otherwise a new NodeSt is made.
        /// Points 5e-7 apart share a node; points 2e-6 apart do not.
        /// </summary>
        static NodeSt FindOrAddNode(List<NodeSt> nodes, ZENTEZO.Graphics.Vector3d point, NodeSt current)
        {
            var node = nodes.FirstOrDefault(n => n.NodeLocation.DistanceTo(point) <= NodeTolerance);
            if (node == null)
            {
                node = current != null && current.NodeLocation.DistanceTo(point) <= NodeTolerance ? current : new NodeSt(point);
                // Added to the working list so that later lookups in the same call find it.
                nodes.Add(node);
            }
            return node;
        }


        #endregion

        #region StructureGroup
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void AddStructureGroups(params ZENTEZO.Structures.StructureGroups.StructureGroup[] structuregrups)
        {
            // Null groups and groups already in the model are dropped, so calling again with the
            // same group does nothing.
            var added = structuregrups.Where(g => g != null && !structureGroups.Contains(g)).ToArray();
            if (added.Length == 0) return;
            foreach (var group in added)
            {
                group.Structure = this;
                structureGroups.Add(group);
                // Groups get their ids before their members are added, so they draw from the same
                // sequence first. With the largest element id at 7, two new groups take 8 and 9,
                // and their new members follow from 10.
                if (group.IdNum <= 0)
                    group.IdNum = FindFreeElementId();
            }
            // The members of a group are elements of the model too.
            foreach (var group in added.Where(g => g.ElementList != null))
                group.AssingParent();
            // A group whose ElementList is null adds no members. Members already in the model are
            // skipped by AddStructureElements.
            AddStructureElements(added.SelectMany(g => g.ElementList == null ? new StructureElement[0] : g.Elements).ToArray());
            AddStructureGroupinternal(added);
        }

        /// <summary>
        /// After a group is rebuilt: the members it no longer has leave the model and its new
        /// members join it.
        /// </summary>
        internal void UpdateGroupElements(ZENTEZO.Structures.StructureGroups.StructureGroup group)
        {
            // Only groups in the model with a member list are updated.
            if (!structureGroups.Contains(group) || group.ElementList == null) return;
            var members = group.Elements;
            // Elements that still name this group as ParentGroup but are no longer in Elements
            // leave the model with their details and links.
            RemoveStructureElements(structureElements.Where(e => e.ParentGroup == group && !members.Contains(e)).ToArray());
            // Members already in the model are skipped inside AddStructureElements, so only new
            // ones get ids, nodes and loads.
            AddStructureElements(members);
        }

        /// <summary>
        /// Puts the elements in the model: each takes the structure, an id, its nodes and
        /// connections, and its loads.
        /// </summary>
        internal void AddStructureElements(params StructureElement[] elements)
        {
            // Nulls, elements already in the model, and repeats within the call are dropped before
            // anything changes.
            var added = elements.Where(e => e != null && !structureElements.Contains(e)).Distinct().ToArray();
            if (added.Length == 0) return;
            foreach (var element in added)
            {
                element.Structure = this;
                structureElements.Add(element);
                // Each element is already in the list when the next id is computed. With a largest
                // id of 10, three new elements take 11, 12 and 13.
                if (element.IdNum <= 0)
                    element.IdNum = FindFreeElementId();
            }
            // Nodes and connections are set before CreateLoads runs, and only after every new
            // element is registered, so elements added together can find each other.
            UpdateConnectionsForElements(added);
            foreach (var element in added)
                element.CreateLoads();
            ChangeStructureState();
            AddStructureElementinternal(added);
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
            // Each item is checked against the list by a linear search; nulls and items already
            // present are skipped.
            foreach (var item in elements)
            {
                if (item != null && !connectionelements.Contains(item))
                    connectionelements.Add(item);
            }
        }



        /// <summary>
        /// Son düzenlemeler sonucu yapıda meydana gelen değişikliketden kaynaklanan geridekalma sorunu düzeltilip bağlantı elemanlarının bulunması.
        /// </summary>
        /// <param name="elements"></param>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void FixConnections(params ConnectionElement[] elements)
        {
            // Parts whose connection has left the model are dropped; the given ones are kept.
            connectionelements.RemoveAll(c => c.ParentConnection != null && !Connections.Contains(c.ParentConnection));
            // A given part with no ParentConnection is always added. One whose connection is in
            // the model is added too; the rest are ignored.
            AddConnectionElements(elements.Where(c => c.ParentConnection == null || Connections.Contains(c.ParentConnection)).ToArray());
        }



        #endregion




        #region Details
        #region Connection


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void AddDetails(params DetailBase[] connection)
        {
            // Nulls and details already in the model are dropped, so repeating the call does
            // nothing.
            var added = connection.Where(d => d != null && !Connections.Contains(d)).ToArray();
            if (added.Length == 0) return;
            foreach (var detail in added)
            {
                detail.Structure = this;
                Connections.Add(detail);
                if (detail.IdNum <= 0)
                    detail.IdNum = FindFreeConnectionId();
                // The elements it joins know their detail.
                foreach (var element in detail.structures)
                {
                    // Checked first so an element lists a detail only once.
                    if (!element.StructureElementDetails.Contains(detail))
                        element.AddDetails(detail);
                }
            }
            // All connection parts of the new details join connectionelements; parts already there
            // are skipped.
            AddConnectionElements(added.SelectMany(d => d.ConnectionElements).ToArray());
            ChangeStructureState();
            AddConnectioninternal(added);
        }

        #endregion
        #endregion
        #region Elementtleri silirken kullandığımız procees durumları



        /// <summary>
        /// -1 marks an item as having no id. Any id of 0 or below gets a fresh one if the item is
        /// added again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void DeleteIds(StructureBaseElement[] elements)
        {
            foreach (var item in elements)
                item.IdNum = -1;
        }


        #endregion



        #region Advenced method use to find free id
        /// <summary>
        /// Elements and groups share one sequence. Gaps are never reused: ids 1, 2 and 5 give 6,
        /// and an empty model gives 1. Each call scans both lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        int FindFreeElementId()
        {
            // One more than the largest id of the elements and groups.
            var used = structureElements.Select(e => e.IdNum).Concat(structureGroups.Select(g => g.IdNum));
            return used.DefaultIfEmpty(0).Max() + 1;
        }
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        int FindFreeConnectionId()
        {
            // Same rule as for elements, with its own count: details with ids 3 and 4 give 5.
            return Connections.Select(d => d.IdNum).DefaultIfEmpty(0).Max() + 1;
        }

        #endregion
        #region Remove
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void RemoveStructureElements(params StructureElement[] structureelements)
        {
            // Only elements that are in the model are handled, so repeat or stray calls do
            // nothing.
            var removed = structureelements.Where(e => e != null && structureElements.Contains(e)).ToArray();
            if (removed.Length == 0) return;
            // The details on the elements go with them.
            RemoveDetails(removed.SelectMany(e => e.StructureElementDetails).Distinct().ToArray());
            foreach (var element in removed)
            {
                // Its nodes and the elements it was connected to forget it.
                foreach (var other in element.GetConnectedElementsAll())
                    other.RemoveConnectedElements(element);
                element.ClearConnectedElements();
                foreach (var node in element.Nodes ?? new NodeSt[0])
                    node.RemoveStructureElement(element);
                element.DeleteConnectivityInfo();
            }
            // Ids are reset only after every link is undone.
            DeleteIds(removed);
            ChangeStructureState();
            RemoveStructureElementinner(removed);
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void RemoveStructureGroups(params ZENTEZO.Structures.StructureGroups.StructureGroup[] structuregroups)
        {
            var removed = structuregroups.Where(g => g != null && structureGroups.Contains(g)).ToArray();
            if (removed.Length == 0) return;
            // Members leave through the element path, so their details, node links and connections
            // go with them.
            RemoveStructureElements(removed.SelectMany(g => g.ElementList == null ? new StructureElement[0] : g.Elements).ToArray());
            DeleteIds(removed);
            RemoveStructureGroupsinner(removed);
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        internal void RemoveDetails(params DetailBase[] connection)
        {
            // Only details in the model are handled. Each element the detail joins drops it, and
            // the detail's parts leave connectionelements.
            var removed = connection.Where(d => d != null && Connections.Contains(d)).ToArray();
            if (removed.Length == 0) return;
            foreach (var detail in removed)
            {
                foreach (var element in detail.structures)
                    element.RemoveConnection(detail);
                connectionelements.RemoveAll(c => detail.ConnectionElements.Contains(c));
            }
            DeleteIds(removed);
            RemoveConnectionsinner(removed);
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
            // Every node of the model is refreshed, one at a time.
            foreach (var node in GetStructureNodes())
                UpdateNodeZView(node);
        }


        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        void UpdateNodeZView(NodeSt node)
        {
            // The node's story and its height in the building, from the story levels.
            assing_story(node);
        }

        #endregion
        #region FEA Settings

        #endregion



    }
}
