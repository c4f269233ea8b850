using System.ComponentModel;
using Galtenix.Application.Helpers;
using Galtenix.Application.Numeric;
using GaltenixEngineering.Snap;
using Drawing.Entities;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.SectionCuts;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CongruentFinders;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.EngineereingStructure.AngleDistances;
using ZENTEZO.Structures.EngineereingStructure.EngineereingStructure.AngleDistances;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Loads.Distributeds;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Frames.Cold;
using ZENTEZO.Tekla.Data;
using static ZENTEZO.FiniteElements.Solvers.Solver;

namespace ZENTEZO.Structures.StructureElements
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class StructureElement : StructureBaseElement,
            IDrawingPart, IContainFeElements, IDrawableObject,
            ISelectable, IPhysicalElement, IMoveObject, ICopyObject, IContainModel,
            ISnapsableElement
    {
        /// <summary>
        /// Excluded from serialization, so it carries no meaning after a saved model is loaded
        /// again.
        /// </summary>
        [NonSerialized]
        public int indexinternaluse;
        public lantaviadata LantaviaData;
        public StructureElementDesignParemeters DesignParameters;
        public DesignResultContainer DesignResult;
        public bool DrawBoltCut;
        internal bool IsGroupAutoNonAnalysis;
        private bool isnonanalysiselement;
        private bool statusflag;
        /// <summary>
        /// The getter always returns true and the setter discards the assigned value, so the
        /// isnonanalysiselement field is never read or written through this property.
        /// </summary>
        public bool IsNonAnalysisElement { get => true; set { } }
        private FrameActionType actiontype;
        /// <summary>
        /// The getter always returns the default FrameActionType and the setter discards its value;
        /// the actiontype field is not touched here.
        /// </summary>
        public FrameActionType ActionType { get => default; set { } }
        public List<object> designtags;
        public StructureElement FeParentElement;
        protected internal List<DetailBase> elementconection;
        /// <summary>
        /// Each concrete element supplies the integer vector used to compare copies for equality.
        /// </summary>
        public abstract Vector3Int64 GetCopyEqualHashVector();

        public StructureElement()
        {
        }

        private CongruentInfo congruentinfo;
        /// <summary>
        /// The getter always returns null and the setter ignores its value, so congruentinfo is not
        /// exposed through this property.
        /// </summary>
        public CongruentInfo CongruentInfoTag
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        private NamingOption namingoption;
        /// <summary>
        /// The getter always returns null and the setter ignores its value; namingoption is not
        /// read here.
        /// </summary>
        public ZENTEZO.Structures.Namings.NamingOption Naming
        {
            get => null; set
            {
            }
        }


        protected List<Connector> connectorslist;
        protected List<Cut> cuts;
        object lockobject;

        /// <summary>
        /// Returns null in this base class; GetSectionCutsGroups_inner is the virtual hook derived
        /// types override.
        /// </summary>
        public SectionCutGroups[] GetSectionCutsGroups()
        {
            return null;
        }
        protected virtual SectionCutGroups[] GetSectionCutsGroups_inner()
        {
            return null;
        }

        public LinkFE[] FindForceLinks(StructureElement stel)
        {
            return null;
        }

        public Cut[] GetNodeCuts(NodeSt nod)
        {
            return null;
        }

        public virtual Vector3f GetNamingPosition()
        {
            return default;
        }

        internal virtual void ReplaceNode(NodeSt oldnod, NodeSt newnode)
        {
        }

        internal void AddElementConnections(params DetailBase[] conection)
        {
        }

        internal void RemoveElementConnections(params DetailBase[] conection)
        {
        }

        /// <summary>
        /// The getter returns null; the setter is internal and ignores its value.
        /// </summary>
        public DetailBase[] StructureElementDetails { get => null; internal set { } }

        public void AddConnectors(params Connector[] connectors)
        {
        }

        public void RemoveConnectors(params Connector[] connectors)
        {

        }

        public void AddCut(params Cut[] cuts)
        {
        }

        public void RemoveCut(params Cut[] cuts)
        {
        }

        public void RemoveCuts(DetailBase detail)
        {
        }

        /// <summary>
        /// Returns null, not an empty array, so callers must check for null before iterating.
        /// </summary>
        public Cut[] Cuts => null;

        /// <summary>
        /// By default every element accepts bolt and anchor hole cuts unless a derived type returns
        /// false.
        /// </summary>
        internal virtual bool IsBoltAnchorHoleCutable()
        {
            return true;
        }

        /// <summary>
        /// By default every element may join a steel assembly unless a derived type returns false.
        /// </summary>
        public virtual bool IsAvaibleForSteelAssembly()
        {
            return true;
        }

        public virtual ZENTEZO.Structures.Models.Model GetModel()
        {
            return null;
        }
        internal virtual void ResetMathematicModel()
        {
        }

        /// <summary>
        /// The base implementation reports every element as the same for any mode, so derived types
        /// narrow it.
        /// </summary>
        public virtual bool IsSame(StructureElement element, SameMode mode)
        {
            return true;
        }
        public Solid[] GetTechDrawingSolid(DrawingSolidOption drawoption)
        {
            return null;
        }
        Solid[] CreateTechDrawingSolids(DrawingSolidOption option)
        {
            return null;
        }
        internal virtual Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }
        public SolidBrep[] GetBrepSolid(DrawingSolidOption drawoption)
        {
            return null;
        }

        SolidBrep[] CreateBrepSolids(DrawingSolidOption option)
        {
            return null;
        }
        internal Solid[] GetDefaultSolids()
        {
            return null;
        }
        SolidBrep[] CreateDefaultBrepSolids(bool value)
        {
            return null;
        }
        internal virtual SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }

        public virtual void SetNodeConstraints(NodeConstraintsMode constraints)
        {

        }

        public Connector[] DrawingPartConnectors => null;

        [Browsable(false)]
        public virtual NodeSt[] Nodes => null;

        internal NodeSt[] tutnodes;

        internal void UpdateNodes()
        {

        }

        public virtual string ReportString => null;

      
        public override string ToString()
        {
            return null;
        }
        /// <summary>
        /// UpdateStructureElementInner is the virtual hook derived elements override.
        /// </summary>
        public void UpdateStructureElement()
        {
        }
        protected virtual void UpdateStructureElementInner()
        {

        }

        public override void UpdateForUpdater()
        {
        }
        internal override void UpdateAfterUpdate()
        {
        }
    

        public virtual void UpdateCompoundAndDetails()
        {

        }

        public virtual FiniteElement[] GetInnerFeMeshElements(bool isgetlink = false)
        {
            return null;
        }
        /// <summary>
        /// GetInnerMeshElements_inner is the virtual hook derived elements override.
        /// </summary>
        public StructureElement[] GetInnerMeshElements()
        {
            return null;
        }
        protected virtual StructureElement[] GetInnerMeshElements_inner()
        {
            return null;
        }
        /// <summary>
        /// Excluded from serialization, so it has to be rebuilt after loading rather than read from
        /// saved data.
        /// </summary>
        [NonSerialized]
        public ElementConnectivityInfo ConnectivityInfo;
        public void CreateConnectivityInfo(double ofset)
        {
        }
        public virtual ElementConnectivityInfo[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
        {
            return null;
        }

        public virtual Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            return null;
        }
        public virtual Solid CreateConnectivityBoundSolid_NotTrim(double ofset)
        {
            return null;
        }
       

        public virtual void DeleteConnectivityInfo()
        {

        }

        public StructureElement[] GetConnectedElementsAll()
        {
            return null;

        }
      
        /// <summary>
        /// The base implementation treats every element as connected without a shared node.
        /// </summary>
        public virtual bool IsConnectedNotNode(StructureElement element)
        {
            return true;
        }
        /// <summary>
        /// The base implementation treats every element as connected through a node.
        /// </summary>
        public virtual bool IsConnectedFromNode(StructureElement element)
        {
            return true;

        }
        public virtual bool IsConnectedFromNode(Type element)
        {
            return true;
        }

        public StructureElement[] GetConnectedElementsFromNode()
        {
            return null;
        }
        public StructureElement[] GetConnectedElementsNotNode()
        {
            return null;
        }
        public StructureElement[] GetConnectedElementsNotNodeNotload()
        {
            return null;
        }

        internal List<StructureElement> connectedelementsnotload;
        internal List<StructureElement> connectedelements;
        /// <summary>
        /// Excluded from serialization, so any link to a copy does not survive save and load.
        /// </summary>
        [NonSerialized]
        public StructureElement copyelement;

        public StructureGroups.StructureGroup[] GetConnectedGroups()
        {
            return null;

        }
        StructureElementLoads lodtool;
        /// <summary>
        /// The getter always returns null and assignments are ignored, so callers get no load
        /// container back from this property.
        /// </summary>
        public ZENTEZO.Structures.Loads.StructureElementLoads Loads
        {
            get => null; set
            {
            }
        }

        ZENTEZO.Structures.StructureGroups.StructureGroup elementgroup;

        /// <summary>
        /// Virtual so derived elements can supply their own group; the base getter returns null and
        /// the base setter ignores its value.
        /// </summary>
        public virtual ZENTEZO.Structures.StructureGroups.StructureGroup StructureElementGroup
        { get => null; set { } }
        List<ZENTEZO.Structures.StructureGroups.StructureGroup> dependedgroups;


        internal void AddDependedGroups(params ZENTEZO.Structures.StructureGroups.StructureGroup[] groups)
        { }
        internal void RemoveDependedGroups(params ZENTEZO.Structures.StructureGroups.StructureGroup[] groups)
        { }
        /// <summary>
        /// The getter always returns null, so callers must handle a missing array rather than an
        /// empty one.
        /// </summary>
        public ZENTEZO.Structures.StructureGroups.StructureGroup[] DependedGroups { get => null; internal set { } }

        void AddShortColumnElementsInner(params StructureElement[] elements)
        {
        }
        internal void AddShortColumnElements(params StructureElement[] elements)
        {
        }
        void RemoveShortColumnElementsInner(params StructureElement[] elements)
        {

        }
        internal void RemoveShortColumnElements(params StructureElement[] elements)
        {
        }
        void AddNearAxisElementsInner(params StructureElement[] elements)
        {
        }
        internal void AddNearAxisElements(params StructureElement[] elements)
        {
        }
        void RemoveNearAxisElementsInner(params StructureElement[] elements)
        {
        }
        internal void RemoveNearAxisElements(params StructureElement[] elements)
        {
        }
        internal void ResetDependedGroups()
        {
        }
        public NodeSt FindNode(StructureElement otherelement)
        {
            return null;
        }

        public virtual void Delete()
        {
        }

        internal virtual void RemoveUnusedNodes()
        {

        }

        /// <summary>
        /// DisconnectElementInner is the virtual hook derived elements override.
        /// </summary>
        internal void DisconnectElement()
        {
        }
        protected virtual void DisconnectElementInner()
        {

        }

        public int FeElementId;


        public virtual ICopyObject CreateCopy(CopyData data)
        {
            return null;
        }
        public virtual void Move(CopyData data)
        {
        }
        /// <summary>
        /// Explicit interface member that reports the default MoveMode.
        /// </summary>
        MoveMode IMoveObject.Mode => default;

        public virtual object GetParentUpdateObject()
        {
            return null;
        }

        public virtual MoveInfo MoveInfo => null;

        public virtual StructureElement CreateCopyProperties()
        {
            return null;
        }

        /// <summary>
        /// The base weight is zero; derived elements that have mass must override this.
        /// </summary>
        public virtual double GetWeight()
        {
            return 0;
        }

        /// <summary>
        /// The base surface area is zero for every option unless a derived type overrides it.
        /// </summary>
        public virtual double GetSurfaceArea(SurfaceAreaOption option)
            {
            return 0;
        }
   
        bool islumpmass;
        /// <summary>
        /// The getter always returns true and the setter discards its value, so islumpmass is not
        /// changed through this property.
        /// </summary>
        public bool IsLumpMass { get => true; set { } }
        public BaseFeObject FiniteElement => null;
        public override void CreateIsolatedFoundationFeModel()
        {
        }

        public virtual ElementType ElementType => default;


        public Drawing.Entities.EntityGroup DrawingEntity => null;

        public void SetEnts(Drawing.Entities.Entity ent)
        {
        }

        public void SetEnts(Drawing.Entities.Entity[] ents)
        {
        }

        protected virtual void InvertEntityForRebarShow(List<Drawing.Entities.Entity> entsall)
        {

        }
        Drawing.Entities.Entity[] GetDrawingEntities()
        {
            return null;
        }
        Drawing.Entities.Entity[] GetSelectionEntities()
        {
            return null;
        }
        public virtual void CreateEntity()
        {
        }
        public virtual void SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, Drawing.Entities.Mode mode)
        {
        }
        public virtual void DeSelectEntity()
        {

        }
        [NonSerialized]
        private bool selected;
        /// <summary>
        /// The getter always returns true whatever was assigned, and the setter does not store into
        /// the selected field.
        /// </summary>
        public bool Selected { get => true; set { } }
        private bool ismanuelselected;
        /// <summary>
        /// The getter always returns true and the setter discards its value, independent of
        /// ismanuelselected.
        /// </summary>
        public bool IsManuelSelected { get => true; set { } }

        public object SelectedTag => null;

        protected List<DetailBase> compounddetaillist;

        public void AddCompoundDetails(params DetailBase[] details)
        {

        }
        public virtual DetailBase[] CompoundDetails => null;
        internal ElementSavingMode savemode;


        protected override void ObjectCreated()
        {
        }

        public TersDrawingMode TerstenÇiz;




        protected virtual bool IsFeaConnectableInner(StructureElement other)
        {

            return true;
        }
        /// <summary>
        /// Returns true for any other element, including null, without calling
        /// IsFeaConnectableInner.
        /// </summary>
        public bool IsFeaConnectable(StructureElement other)
        {
            return true;
        }

        public Story GetStory()
        {
            return null;
        }
        public virtual SurfaceShape CreateLoadShape()
        {
            return null;
        }
        /// <summary>
        /// Returns true for any argument, including null.
        /// </summary>
        public bool IsConnectedOtherWithConnector_forfe(StructureElement other) { return true; }

        Connector[] GetConnectorChain(Connector connector)
        {
            return null;
        }
        /// <summary>
        /// Returns the default box, so derived elements must override this to get a real extent.
        /// </summary>
        public virtual BoundingBoxD GetBoundingBox(double ofset)
        {
            return default;

        }
        /// <summary>
        /// Returns the default box whatever offset is passed.
        /// </summary>
        public BoundingBox GetBoundingBoxF(float ofset)
        {
            return default;
        }

        /// <summary>
        /// The getter always returns true and assignments are discarded.
        /// </summary>
        public bool BlockAraEleman { get => true; set { } }

        public virtual void AssingBlock()
        {
        }
        public Vector3d[] GetSnapsPositions()
        {
            return null;
        }

        public Vector3d[] GetSnapsEdges()
        {
            return null;
        }

        public Drawing.Entities.Entity[] GetSnapsEntities()
        {
            return null;
        }

      
        /// <summary>
        /// Explicit interface member: every element reports itself as a foundation through
        /// IPhysicalElement.
        /// </summary>
        bool IPhysicalElement.isfoundation()
        {
            return true;
        }

        /// <summary>
        /// Explicit interface member that always returns true.
        /// </summary>
        bool IPhysicalElement.IsPdeltaKapalıDoseme()
        {
            return true;
        }
    }
}
