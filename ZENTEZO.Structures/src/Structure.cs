/*
 * Holds a structural model (its elements, groups, details, shapes, selection groups, axes and load
 * cases) and links it to finite-element analysis and part numbering. The public constructor gives
 * the model a new id and a load manager. It can add the default axes and loads, and unless the
 * structure is inner, it adds default materials and section settings and makes itself
 * CurrentUIStructure. Section settings move through the static GeneralSectionFilter:
 * LoadSectionsSettings starts a new structure from it, and SaveGeneralSettings copies the current
 * structure's filter back into it. Edits are expected to go through ChangeStructureState, which
 * bumps a state counter and marks naming, analysis and design as out of date.
 * GetFiniteElementStructure builds a fresh FeStructure, stores it as LastFEyapı and returns it;
 * GetFoundationFeaModel later returns that stored model.
 */
using ZENTEZO.FiniteElements.SectionCuts;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Constarints;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Xml.Serialization;


namespace ZENTEZO.Structures
{
    public partial class Structure : UserMacroContainer
    {
		
		/// <summary>
		/// Static, and does nothing if no structure is current or the current one has no section
		/// filter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SaveGeneralSettings()
		{
			// The section settings of the structure in use become the program's general ones,
			// which the next structures start from.
			if (CurrentUIStructure?.SectionFilter != null)
				GeneralSectionFilter.SetSettingOtherFilter(CurrentUIStructure.SectionFilter);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSectionsSettings()
		{
			// A new filter object is given the general settings, so this structure never holds the
			// static GeneralSectionFilter instance itself.
			var filter = new SectionFilter();
			filter.SetSettingOtherFilter(GeneralSectionFilter);
			this.SectionFilter = filter;
		}
        /// <summary>
        /// Runs before any instance exists, so GeneralSectionFilter is never null when
        /// LoadSectionsSettings or SaveGeneralSettings read it.
        /// </summary>
        static Structure()
        {
			
            GeneralSectionFilter = new SectionFilter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SectionCutGroups[] GetAllSectionCuts()
		{
	
			return null;

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddMaterial(MaterialBase material)
		{
			
			bool result = true;

			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] GetAllObjects()
		{
			// The array lists namings first, then grids, then load cases. An entry that is not a
			// LoadCase gets a null sort key.
			List<object> objects = new List<object>();


			objects.AddRange(this.Namings);
			objects.AddRange(this.grids);

			// The load cases in use, ordered by their type. OrderBy is stable, so cases of one
			// type keep their relative order.
			objects.AddRange(this.LoadManager.LoadCases.OrderBy(u => (u as ZENTEZO.FiniteElements.Loads.LoadCases.LoadCase)?.CaseType));



			return objects.ToArray();

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearDeisgnData()
		{
			this.structureElementChecks.Clear();		
				

			// Parallel.ForEach returns only after every group has been visited, so these four
			// passes run one after another and all finish before ResetColor1x.
			Parallel.ForEach(this.structureGroups, grup => grup.ListedSectionForLastDesing.Clear());
			Parallel.ForEach(this.structureGroups, grup => grup.CriticalSectionDefined = false);
			Parallel.ForEach(this.structureGroups, grup => grup.RatioForColor = 0);
			Parallel.ForEach(this.structureGroups, grup => grup.CriticSectionDesingResult = null);

			this.ResetColor1x();

		}

        /// <summary>
        /// Sets only the given id. The load manager, axes, loads, materials and current-structure
        /// steps of the public constructor do not run here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Structure(string structureid)
        {
			this.structureid = structureid;
		}

        /// <summary>
        /// ChangeStructureState sets this to true after every model change.
        /// </summary>
        public bool IsRequireNaming 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => IsRequireNaming_private = value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => IsRequireNaming_private; 
        }
        /// <summary>
        /// Whether the analysis also finds the members' buckling lengths from the model's
        /// buckling cases (its members then split into four elements each), which the design
        /// takes as their effective length factors.
        /// </summary>
        public bool IsSolveBuckling 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => issolvebuckling = value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => issolvebuckling; 
        }

        private bool issolvebuckling;

        /// <summary>
        /// ChangeStructureState clears this, so any model change marks the structure as not
        /// analysed.
        /// </summary>
        public bool IsAnalysed 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => isanalysed = value;
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => isanalysed; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureElement[] FindElementFromNumberofEquation(int number)
		{
			
			return null;

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Controlnaminginner(bool clearall)
		{
			
			bool retval1 = true;
			
			
			return retval1;


		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Controlnaming_arkaplan(bool clearall)
		{
			
			
			this.ptsNaming.Start();

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Controlnaming()
		{
			return this.ControlnamingCore(false);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSectionMechanicalproperties(int? startyüzde = null, int? endyüzde = null)
		{
			// Each section used by the members is worked out once, in the model's own unit; the
			// catalogue's sections keep their table values.
			var sections = this.structureElements.OfType<StructureElements.Frames.Frame>().Select(f => f.Section)
				.Where(s => s != null && !(s is DataBases.ArcelorSection)).Distinct().ToArray();
			// The foreach casts each section to GeometricSection, so every section left by the
			// filter must be one. Distinct means frames that share one section object compute it
			// only once.
			foreach (GeometricSection section in sections)
			{
				SectionDesigner.Calculater.SectionCalculater.CalculateAndAssing(section, SectionDesigner.Calculater.CalculateMetric.mm, SectionDesigner.Calculater.CalculateMetric.mm);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public Structure(bool CreateLoodsAks = true, bool innerstructure = false)
		{
			this.structureid = Guid.NewGuid().ToString();
			this.LoadManager = new LoadManager();
			// Both properties refer to the same new LoadManager, so cases added through one are
			// seen through the other until one of them is reassigned.
			this.MainLoadmanager = this.LoadManager;
			// A model of the program gets its axes, its base story and its load cases; an inner
			// (scratch) structure of a copy or a sample stays empty and is never the current one.
			if (CreateLoodsAks)
			{
				// The axes are created before the loads. For a new structure there are no crane
				// groups yet, so SetDefaultLoads adds no crane cases at this point.
				this.createaks();
				this.SetDefaultLoads();
			}
			if (!innerstructure)
			{
				// createfirst makes this structure CurrentUIStructure, so the last non-inner
				// structure built becomes the current one.
				this.createfirst();
			}
		}

        /// <summary>
        /// An assembly without a name is its own grouping key, so each unnamed one is kept, while
        /// named ones collapse to the first with that name. For example, A, A, unnamed, unnamed
        /// gives A, unnamed, unnamed, in the order of GetStructureAllAssemblies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DrawingAssembly[] GetStructureAllAssembliesOnlyDifferent()
		{
			// One assembly of each mark.
			return this.GetStructureAllAssemblies().GroupBy(a => a.IsNullName() ? (object)a : a.Name).Select(g => g.First()).ToArray();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstraintBase[] GetAllConstraints(bool onlynewsavesystem = true)
		{

			return null;
			

		}

        /// <summary>
        /// Parts without naming or assembly are dropped, as are deleted assemblies. Distinct lists
        /// an assembly shared by several parts only once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DrawingAssembly[] GetStructureAllAssemblies()
		{
			// The assemblies the numbering made of the project's parts.
			return this.GetProjectParts().Select(p => p.Naming?.ParentAssembly).Where(a => a != null && !a.IsDeleted).Distinct().ToArray();
		}

        /// <summary>
        /// A part whose Naming or SamePart is null is kept, and so is one whose SamePart is itself.
        /// A part pointing at a different same part is dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDrawingPart[] GetStructureAllPartsOnlyDifferent(bool isassemblied)
		{
			// One part of each group of identical parts (the group's first, which the others name
			// as their same part).
			return this.GetStructureAllPart(isassemblied).Where(p => p.Naming?.SamePart == null || p.Naming.SamePart == p).ToArray();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDrawingPart[] GetAllDrawingPart()
		{
			return this.GetProjectParts();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDrawingPart[] GetStructureAllPart(bool isassemblied, bool addboltanchor = false)
		{
			// The project's parts, with addboltanchor also the bolts and anchors of its details.
			var parts = this.GetProjectParts();
			// Without bolts and anchors, the array from GetProjectParts is returned unchanged.
			if (!addboltanchor) return parts;
			// The connectors of every detail are appended after the project parts. OfType drops
			// any connector that is not a BoltAnchorBase, and any that is not also an
			// IDrawingPart.
			return parts.Concat(this.Connections.SelectMany(d => d.JointConnectors).OfType<ZENTEZO.Structures.Connections.Connectors.BoltAnchorBase>().OfType<IDrawingPart>()).ToArray();
		}

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddElements(StructureBaseElement elements, bool addgraphic = true)
		{
			// Wraps the single element so both overloads share one path.
			this.AddElements(new StructureBaseElement[] { elements }, addgraphic);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddElements(StructureBaseElement[] elements, bool addgraphic = true)
		{
			// Elements, groups and details join the model, each in its list; one already in the
			// model is not added twice.
			this.AddStructureElements(elements.OfType<StructureElement>().ToArray());
			// Each list is filtered by OfType, so null entries and items of none of the three
			// kinds are ignored. Elements go in first, then groups, then details.
			this.AddStructureGroups(elements.OfType<StructureGroup>().ToArray());
			this.AddDetails(elements.OfType<DetailBase>().ToArray());
		}

        string projectname;

        public string ProjectName 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => projectname; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => projectname = value; 
        }

        public NamingSortOption NamingOption 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => p_namingoption; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => p_namingoption = value; 
        }

        /// <summary>
        /// The default axes (1 along Y through the origin, A along X through it) and the base
        /// story at level 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createaks()
		{
			// Both lines start at the origin and run DefaultGridLength (10000): axis 1 ends at (0,
			// 10000) and axis A ends at (10000, 0).
			this.AksSystem.AddGrids(new GridLineX(new Graphics.Vector2d(0, 0), new Graphics.Vector2d(0, DefaultGridLength), "1"),
				new GridLineY(new Graphics.Vector2d(0, 0), new Graphics.Vector2d(DefaultGridLength, 0), "A"));
			this.AksSystem.AddStories(new Story(0f));
		}

        /// <summary>
        /// Length of the default axes.
        /// </summary>
        const double DefaultGridLength = 10000;

        /// <summary>
        /// The first (user's) structure: it takes the default materials and the section settings,
        /// and becomes the structure the program shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void createfirst()
		{
			// The default materials are updated for this structure before the steel and concrete
			// defaults are added to it.
			DefaultMaterials.Updatematrials(this);
			this.AddMaterial(DefaultMaterials.defaultsteelmaterial);
			this.AddMaterial(DefaultMaterials.defaultconcretematerial);
			this.LoadSectionsSettings();
			// From here on, SaveGeneralSettings reads this structure's section filter.
			Structure.CurrentUIStructure = this;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDefaultLoads()
		{
			// The IsLANTAVIAISKELE flag picks SetİskeleLoad instead of the default load cases.
			if (this.IsLANTAVIAISKELE)
				this.SetİskeleLoad();
			else
				this.SetDefaultLoadCases();
			// Each crane group's cases, one for each place of its crane along the runway.
			this.LoadManager.AddLoadCase(this.StructureGroups.OfType<ZENTEZO.Structures.StructureGroups.Cranes.CranemakroBase>().SelectMany(c => c.Cranes[0].CraneLoadCase(c.GetleftFrames(), c.GetRightFrames()).LoadCases).ToArray());
		}

        public bool IsZentezo4SteelProject 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true; 
        }

        public int StructureState 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => p_state; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set => p_state = value; 
        }

        public string LANTAVIAFile 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { } 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ChangeStructureState()
		{
			// Each change of the model is a new state: its analysis and design are out of date.
			this.p_state++;
			this.isanalysed = false;
			this.IsRequireNaming = true;
			this.IsAnalysisRequired = true;
			this.IsTasarımYapıldı = false;
		}

        public string StructureId 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.structureid; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Is2007()
		{
			return true;
		}

        public DesingCodeTS DesingCode 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { } 
        }

        public SectionFilter SectionFilter 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => p_sectionfilter; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => p_sectionfilter = value; 
        }

        /// <summary>
        /// The grid system is created on first read, with this structure as its owner; createaks
        /// depends on this. Setting null makes the next read create a new, empty system.
        /// </summary>
        public GridSystem AksSystem 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => p_akssystem ??= new GridSystem(this); 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => p_akssystem = value; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsExistSelectionGroupname(string name)
		{
			// Names are compared with string ==, which is ordinal and case-sensitive.
			return this.Selectiongroups.Any(u => u.Name == name);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string FindEmtySelectionGroupName(string name)
		{
			// The suffix starts at 0 and the bare name is never returned, even if it is free. For
			// example, with Grp_0 and Grp_1 taken, "Grp" gives Grp_2; with only Grp_1 taken it
			// gives Grp_0.
			int num = 0;
			
			string name3 = name + "_" + num;
			bool flag = this.IsExistSelectionGroupname(name3);
			while (flag)
			{
				num++;
				name3 = name + "_" + num;
				flag = this.IsExistSelectionGroupname(name3);
			}
			return name3;
			

		}

        public SelectionGroup[] Selectiongroups 
        {
            // Returns a new array on each read, so callers can change selectionGroups while
            // looping over the result.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.selectionGroups.ToArray(); 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSelectionGroup(params SelectionGroup[] group)
		{
			foreach (SelectionGroup selectionGroup in group)
			{
				// This loops over a copy, so adding inside the outer loop is allowed. A group
				// named like one added earlier in the same call also throws. Groups before the
				// clash stay added.
				foreach (object obj in this.Selectiongroups)
				{
					SelectionGroup selectionGroup2 = (SelectionGroup)obj;
					bool flag = selectionGroup.Name == selectionGroup2.Name;
					if (flag)
					{
						throw new MemberCrashException(Language.GetTrans("SelectionGroup Named"));
					}
				}
				this.selectionGroups.Add(selectionGroup);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveSelectiongrroup(params SelectionGroup[] group)
		{
			foreach (SelectionGroup item in group)
			{
				// Each given group is removed from the list.
				this.selectionGroups.Remove(item);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureElement[] GetStructuralElement(StElementType elementtype = StElementType.All)
		{
			// The elements in the model's list.
			return this.structureElements.ToArray();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureElement[] GetStructuralElementAll(StElementType elementtype = StElementType.All)
		{
			// The elements and the parts that make up compound ones.
			return this.structureElements.Concat(this.structureElements.SelectMany(e => e.CompoundElement ?? new StructureElement[0])).Distinct().ToArray();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureElement[] GetStructuralElementAllForAnalysis(StElementType elementtype = StElementType.All)
		{
			// All elements but those their group keeps out of the analysis.
			return this.GetStructuralElementAll(elementtype).Where(e => !e.IsGroupAutoNonAnalysis).ToArray();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionElement[] FindShapeCongruent(ConnectionElement element, ShapeCongruentOption mode)
		{
			
			return null;


		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StructureBaseElement[] FindShapeCongruent(StructureBaseElement element, ShapeCongruentOption mode)
		{
			
			return null;


		}

        public StructureGroup[] StructureGroups 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.structureGroups.ToArray(); 
        }

        public DetailBase[] Details 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.Connections.ToArray(); 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetailBase[] GetAllDetails_ForDrawing(bool isadddetail = false)
		{
			
			return null;

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeSt[] GetStructureNodesOnlyConnected()
		{
			// The nodes where two or more elements meet.
			return this.GetStructureNodes().Where(n => n.StructureElements.Length > 1).ToArray();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodeSt[] GetStructureNodes()
		{
			// The nodes of the model's elements, each once (a shape's edges have none until meshed).
			return this.structureElements.SelectMany(e => e.Nodes ?? new NodeSt[0]).Where(n => n != null).Distinct().ToArray();
		}

        public ShapeBase[] Shapes 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.shapes.ToArray(); 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddShapes(params ShapeBase[] shapes)
		{
		
			foreach (ShapeBase item in shapes)
			{
				this.shapes.Add(item);
				// Gives each added shape this structure as its owner, so its Structure property
				// points back here.
				item.Structure = this;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveShapes(params ShapeBase[] shapes)
		{
		

			foreach (ShapeBase item in shapes)
			{
				this.shapes.Remove(item);
			}

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddStructureElementinternal(params StructureElement[] addedelements)
		{
			// Only raises the added event with the given items; no list is changed here. The same
			// holds for the two methods below.
			StructureEvents.StructureElement_Added(this, new StructureEvents.StructureElementEventArgs(addedelements));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddStructureGroupinternal(params StructureGroup[] structuregrups)
		{
			StructureEvents.StructureGroup_Added(this, new StructureEvents.StructureGroupEventArgs(structuregrups));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddConnectioninternal(params DetailBase[] connection)
		{
			StructureEvents.Connection_Added(this, new StructureEvents.ConnectionEventArgs(connection));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteAllId()
		{
			// Only elements reached through groups, plus the connections, are cleared. Elements
			// outside any group keep their ids.
			List<StructureBaseElement> list = new List<StructureBaseElement>();
			list.AddRange(from st in this.structureGroups
			from se in st.StructureElements
			select se);
			list.AddRange(this.Connections);
			// The counter goes back to 1 and every id becomes -1. AssingId treats any id of 0 or
			// less as unnumbered.
			this.currentid = 1;
			foreach (StructureBaseElement structureBaseElement in list)
			{
				structureBaseElement.IdNum = -1;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetAllId()
		{
			// Numbering continues from currentid, so DeleteAllId first makes it start at 1. For
			// example, groups holding 2 and 1 elements and 2 connections give ids 1, 2, 3 to the
			// elements and 4, 5 to the connections.
			foreach (object obj in this.structureGroups)
			{
				StructureGroup structureGroup = (StructureGroup)obj;
				foreach (object obj2 in structureGroup.StructureElements)
				{
					StructureBaseElement structureBaseElement = (StructureBaseElement)obj2;
					structureBaseElement.IdNum = this.currentid++;
				}
			}
			foreach (object obj3 in this.Connections)
			{
				DetailBase detailBase = (DetailBase)obj3;
				detailBase.IdNum = this.currentid++;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AssingId(StructureBaseElement[] elements)
		{
			// When get_usedmax_id fails (-1), every element in AllSelectedStructureElement is
			// renumbered from 1 and the given array is not used.
			int num = this.get_usedmax_id();
			if (num == -1)
			{
				this.currentid = 1;
				foreach (StructureBaseElement structureBaseElement in this.AllSelectedStructureElement)
				{
					structureBaseElement.IdNum = this.currentid++;
				}
			}
			else
			{
				// The given elements take consecutive ids from the first free one, then unnumbered
				// existing elements follow. For example, with first free id 5, two new elements
				// get 5 and 6, and one existing element with id 0 gets 7.
				foreach (StructureBaseElement structureBaseElement2 in elements)
				{
					structureBaseElement2.IdNum = num++;
				}
				foreach (StructureBaseElement structureBaseElement3 in this.AllSelectedStructureElement)
				{
					bool flag = structureBaseElement3.IdNum <= 0;
					if (flag)
					{
						structureBaseElement3.IdNum = num++;
					}
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int get_usedmax_id()
		{
			int result;
			try
			{
				// SortedList.Add throws on a key already present, so two elements sharing an id
				// end up in the catch, which returns -1.
				SortedList<int, object> sortedList = new SortedList<int, object>();
				foreach (StructureBaseElement structureBaseElement in this.AllSelectedStructureElement)
				{
					bool flag = structureBaseElement.IdNum > 0;
					if (flag)
					{
						sortedList.Add(structureBaseElement.IdNum, null);
					}
				}
				// The walk starts at the connection count plus one. The first free id in the
				// consecutive run is returned. For example, with 2 connections the
				// start is 3. Ids {3,4,7} return 5, ids {3,4} return 5, and no ids return 3.
				int num = this.getmaxconecctionaddorder();
				// Ids below the starting value match neither test and are passed over. For
				// example, with start 3, ids {1, 2} still return 3.
				foreach (object obj in sortedList.Keys)
				{
					int num2 = (int)obj;
					bool flag2 = num2 > num;
					if (flag2)
					{
						return num;
					}
					if (num2 == num)
					{
						num++;
					}
				}
				result = num;
			}
			catch
			{
				result = -1;
			}
			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int getmaxconecctionaddorder()
		{
			// Returns the connection count plus one: 0 connections give 1, and 2 give 3.
			int num = 1;
			using (List<DetailBase>.Enumerator enumerator = this.Connections.ToList<DetailBase>().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DetailBase detailBase = enumerator.Current;
					num++;
				}
			}
			return num;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAllStructureElement()
		{
			// Clears the elements and the load manager's four id-definition collections but raises
			// no deleted event, unlike RemoveStructureElementinner. Connections are left alone.
			this.structureElements.Clear();
			this.LoadManager.existedoverlaysiddefinitions.Clear();
			this.LoadManager.existedconcentratedloadiddefinitions.Clear();
			this.LoadManager.existeddistribuitedloadiddefinitions.Clear();
			this.LoadManager.existedincreasediddefinitions.Clear();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAllStructureGroups()
		{
			// Same clearing as RemoveAllStructureElement, but for the group list. No event is
			// raised.
			this.structureGroups.Clear();
			this.LoadManager.existedoverlaysiddefinitions.Clear();
			this.LoadManager.existedconcentratedloadiddefinitions.Clear();
			this.LoadManager.existeddistribuitedloadiddefinitions.Clear();
			this.LoadManager.existedincreasediddefinitions.Clear();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAllConnections()
		{
			this.Connections.Clear();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveElements(StructureBaseElement element)
		{
			bool flag = element is StructureElement;
			if (flag)
			{
				Func<StructureElement, bool> func;
				func = ((StructureElement se) => se == element.As<StructureElement>());
				// An element or detail not in the model returns quietly. A group is passed on to
				// RemoveStructureGroups without that check.
				if (!this.structureElements.ToList<StructureElement>().Any(func))
				{
					return;
				}
				this.RemoveStructureElements(new StructureElement[]
				{
					element.As<StructureElement>()
				});
			}
			else
			{
				bool flag2 = element is DetailBase;
				if (flag2)
				{
					Func<DetailBase, bool> func;
					func = ((DetailBase se) => se == element.As<DetailBase>());
					if (!this.Connections.ToList<DetailBase>().Any(func))
					{
						return;
					}
					this.RemoveDetails(new DetailBase[]
					{
						element.As<DetailBase>()
					});
				}
				else if (element is StructureGroup group)
				{
					this.RemoveStructureGroups(group);
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveElements(StructureBaseElement[] elements)
		{
			List<StructureElement> list = new List<StructureElement>();
			foreach (object obj in elements)
			{
				StructureBaseElement structureBaseElement = (StructureBaseElement)obj;
				// For each given item, only the first equal model element is collected. All
				// collected elements are then removed in one RemoveStructureElements call.
				foreach (StructureElement structureElement in this.structureElements.ToList<StructureElement>())
				{
					bool flag = structureElement == structureBaseElement;
					if (flag)
					{
						list.Add(structureElement);
						break;
					}
				}
			}
			bool flag5 = list.Count > 0;
			if (flag5)
			{
				this.RemoveStructureElements(list.ToArray());
			}
			// Elements are removed first, then groups, then details.
			this.RemoveStructureGroups(elements.OfType<StructureGroup>().ToArray());
			List<DetailBase> list2 = new List<DetailBase>();
			foreach (object obj3 in elements)
			{
				StructureBaseElement structureBaseElement2 = (StructureBaseElement)obj3;
				foreach (DetailBase detailBase in this.Connections.ToList<DetailBase>())
				{
					bool flag2 = detailBase == structureBaseElement2;
					if (flag2)
					{
						list2.Add(detailBase);
						bool flag3 = detailBase.Details != null && detailBase.Details.Length != 0;
						if (flag3)
						{
							list2.AddRange(from cem in detailBase.Details
							where cem == structureBaseElement2
							select cem);
						}
					}
				}
			}
			bool flag4 = list2.Count > 0;
			if (flag4)
			{
				this.RemoveDetails(list2.ToArray());
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveStructureElementinner(params StructureElement[] structureelements)
		{
			foreach (StructureElement item in structureelements)
			{
				// The deleted event carries every given element, including any that were not in
				// the list.
				this.structureElements.Remove(item);
			}
			StructureEvents.StructureElement_Deleted(this, new StructureEvents.StructureElementEventArgs(structureelements));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveStructureGroupsinner(params StructureGroup[] structuregroups)
		{
			foreach (StructureGroup item in structuregroups)
			{
				this.structureGroups.Remove(item);
			}
			StructureEvents.StructureGroup_Deleted(this, new StructureEvents.StructureGroupEventArgs(structuregroups));
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveConnectionsinner(params DetailBase[] connection)
		{
			// This snapshot is separate from Connections, so removing from Connections inside the
			// loop does not disturb the iteration.
			List<DetailBase> allConnections = this.Connections.ToList<DetailBase>();

			foreach (DetailBase item in connection)
			{
				DetailBase detailBase = item;
				foreach (DetailBase detailBase2 in allConnections.ToList())
				{
					bool flag = detailBase2 == detailBase;
					if (flag)
					{
						this.Connections.Remove(detailBase);
					}
					else
					{
						bool flag2 = detailBase2.Details == null || detailBase2.Details.Length == 0;
						if (!flag2)
						{
							// Removing a detail nested in a parent also detaches it. For example,
							// if P.Details is [D, E], removing D leaves P.Details as [E] and takes
							// P out of D.DetailConnections.
							bool flag3 = detailBase2.Details.Contains(detailBase);

							if (flag3)
							{
								detailBase.DetailConnections.Remove(detailBase2);

								List<DetailBase> list = new List<DetailBase>(detailBase2.Details);
								list.Remove(detailBase);
								detailBase2.Details = list.ToArray();
							}
						}
					}
				}
			}
			StructureEvents.Connection_Deleted(this, new StructureEvents.ConnectionEventArgs(connection));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Graphics.Drawing.Entities.IDrawableObject[] getobject()
		{

			return null;

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDrawableObject[] getconection_drawing()
		{
			return null;

		}

        public LoadManager LoadManager 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => p_loadmanager; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { p_loadmanager = value; } 
        }
        /// <summary>
        /// The finite element model of the last analysis, holding its results.
        /// </summary>
        public FeStructure LastFEyapı 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; 
            [MethodImpl(MethodImplOptions.NoInlining)]
            set; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BindFeModel(FeaModelType tip)
		{

			// GetFiniteElementStructure() already stores the new model as LastFEyapı and copies
			// the buckling flag into it.
			FeStructure lastFEyapı = GetFiniteElementStructure();

			lastFEyapı.IsSolveBuckling = this.IsSolveBuckling;

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructure GetFiniteElementStructure()
		{
			return GetFiniteElementStructure(true, true, false);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructure GetFiniteElementStructure(bool applyautosplit, bool isdeleexternalcase = true, bool connectsurfacemesh = true)
		{
			// A new finite-element model of the structure, kept as the last one for the results.
			FeStructure result = new FeStructureCreater(this).CreateFeStructure(isdeleexternalcase, connectsurfacemesh);
			this.LastFEyapı = result;
			// The flag is copied when the model is built; changing IsSolveBuckling later does not
			// reach this FeStructure.
			result.IsSolveBuckling = this.IsSolveBuckling;
			return result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructure GetFoundationFeaModel()
		{

			FeStructure result;
			// Returns the stored model without building one, so it is null until
			// GetFiniteElementStructure has run.
			result = this.LastFEyapı;
			return result;

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void assingstory()
		{
			foreach (object obj in this.GetStructureNodes())
			{
				NodeSt nodeSt = (NodeSt)obj;
				this.assing_story(nodeSt);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void assing_story(NodeSt nod)
		{


			// Runs for every node, whether or not the node already has a story.
			CalculatedValues.UpdateOneElementDirLength(nod);


			// With a known story, the node takes that story's name and number, and global z
			// becomes base height plus local z. For example, base height 3000 and z 500 give 3500.
			Level storyofsst = nod.storyofsst;
			bool flag = storyofsst != null;
			if (flag)
			{


				nod.storyname = storyofsst.Name;
				nod.storyno = storyofsst.Fenokstu;
				nod.global_z_dir = nod.storyofsst.BaseHeight + nod.positionallocation.z;
			}
			else
			{
				foreach (object obj in this.gridlevel)
				{
					Level yuksekliksinifindan = (Level)obj;
					// Within a tolerance of 5E-06, the first level that matches wins and is stored
					// on the node. If no level matches, the node is left unchanged.
					Level level = yuksekliksinifindan.GetLevel(nod.positionallocation.z, 5E-06);
					bool flag2 = level != null;
					if (flag2)
					{
						nod.storyname = level.Name;
						nod.storyno = level.Fenokstu;
						nod.storyofsst = level;
						nod.global_z_dir = level.BaseHeight + nod.positionallocation.z;
						return;
					}
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FindMin_Max_z(out double zmin, out double zmax)
		{
			
			NodeSt[] structureNodes = GetStructureNodes();
			// Enumerable.Min and Max throw InvalidOperationException when the model has no nodes.
			// Each one makes its own pass over the array.
			zmin = structureNodes.Min(u => u.positionallocation.z);
			zmax = structureNodes.Max(u => u.positionallocation.z);
			
			
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
		{
			base.BindObject(this, false);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalysisOption CreateFeAnalysisOption()
		{
			// The analysis settings of the model's design parameters (the modal solver).
			AnalysisOption result;
			result = new AnalysisOption();
			// Without design load parameters, the option keeps AnalysisOption's default modal
			// method.
			if (DesingLoadParameter != null)
			    result.ModalMethod = DesingLoadParameter.ModalMethod;
			return result;
		}
	}
}
