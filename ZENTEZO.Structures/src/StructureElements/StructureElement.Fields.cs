/*
 * Declares the base class and the interfaces StructureElement implements, and holds the class's
 * raw fields for design data, connection and neighbour lists, group links, finite-element ids and
 * drawing flags. Many methods here have empty bodies or return null or default values, so calling
 * them changes nothing on the element and callers must handle null results. Only the virtual ones
 * can gain behaviour in derived elements. The two explicit IPhysicalElement members answer by a
 * type test and by a constant.
 */
using System;
using ZENTEZO.Graphics.Drawing.Entities;
using System.Collections.Generic;
using System.ComponentModel;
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
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using static ZENTEZO.FiniteElements.Solvers.Solver;

namespace ZENTEZO.Structures.StructureElements
{
    public abstract partial class StructureElement : StructureBaseElement,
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
        public List<object> designtags;
        public StructureElement FeParentElement;
        protected internal List<DetailBase> elementconection;
        /// <summary>
        /// The integer vector used to compare copies for equality; elements that compare copies
        /// (frames, surfaces, single foundations) supply it.
        /// </summary>
        public virtual Vector3Int64 GetCopyEqualHashVector() { return default; }

        private CongruentInfo congruentinfo;
        private NamingOption namingoption;


        protected List<Connector> connectorslist;
        protected List<Cut> cuts;
        object lockobject;
        /// <summary>
        /// Returns null unless a derived element overrides it.
        /// </summary>
        protected virtual SectionCutGroups[] GetSectionCutsGroups_inner()
        {
            return null;
        }

        /// <summary>
        /// Returns null for any argument, unlike FindLinks, which asks the finite-element model;
        /// callers must read null as no links.
        /// </summary>
        public LinkFE[] FindForceLinks(StructureElement stel)
        {
            return null;
        }

        /// <summary>
        /// Empty: the detail list, the cache and the connections stay as they were; AddDetails and
        /// RemoveConnection are the methods that change _Details.
        /// </summary>
        internal void AddElementConnections(params DetailBase[] conection)
        {
        }

        internal void RemoveElementConnections(params DetailBase[] conection)
        {
        }
        /// <summary>
        /// The private solid builders below return null; drawn solids come from
        /// GetTechDrawingSolidInner and GetBrepSolidInner through the DrawingSolidOption cache.
        /// </summary>
        Solid[] CreateTechDrawingSolids(DrawingSolidOption option)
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

        internal NodeSt[] tutnodes;

        /// <summary>
        /// Does nothing; the base Nodes property returns null and derived elements supply their
        /// own.
        /// </summary>
        internal void UpdateNodes()
        {

        }
        /// <summary>
        /// Excluded from serialization, so it has to be rebuilt after loading rather than read from
        /// saved data.
        /// </summary>
        [NonSerialized]
        public ElementConnectivityInfo ConnectivityInfo;

        /// <summary>
        /// Kept apart from _NodeConnecteds, which the AddConnectedElements and GetConnectedElements
        /// methods use, so editing these lists does not change those queries.
        /// </summary>
        internal List<StructureElement> connectedelementsnotload;
        internal List<StructureElement> connectedelements;
        /// <summary>
        /// Excluded from serialization, so any link to a copy does not survive save and load.
        /// </summary>
        [NonSerialized]
        public StructureElement copyelement;
        StructureElementLoads lodtool;

        ZENTEZO.Structures.StructureGroups.StructureGroup elementgroup;
        List<ZENTEZO.Structures.StructureGroups.StructureGroup> dependedgroups;

        /// <summary>
        /// The short-column and near-axis add and remove methods have empty bodies, so calling them
        /// records nothing on the element.
        /// </summary>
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
        /// <summary>
        /// Empty; DependedGroups rebuilds the groups from node neighbours on each read, and
        /// ClearConnectedElements empties them.
        /// </summary>
        internal void ResetDependedGroups()
        {
        }

        public int FeElementId;
   
        bool islumpmass;
        ZENTEZO.Graphics.Drawing.Entities.Entity[] GetDrawingEntities()
        {
            return null;
        }
        ZENTEZO.Graphics.Drawing.Entities.Entity[] GetSelectionEntities()
        {
            return null;
        }
        /// <summary>
        /// Not saved; the public Selected property keeps its state in the separate issel field.
        /// </summary>
        [NonSerialized]
        private bool selected;
        private bool ismanuelselected;

        protected List<DetailBase> compounddetaillist;

        /// <summary>
        /// Empty, so the details passed are not stored; GetCompoundDetails picks compound details
        /// out of _Details instead.
        /// </summary>
        public void AddCompoundDetails(params DetailBase[] details)
        {

        }
        internal ElementSavingMode savemode;

        public TersDrawingMode TerstenÇiz;

        /// <summary>
        /// Returns null for any connector, so callers get no chain.
        /// </summary>
        Connector[] GetConnectorChain(Connector connector)
        {
            return null;
        }

      
        /// <summary>
        /// Footings, strip footings and mat slabs are the foundation.
        /// </summary>
        bool IPhysicalElement.isfoundation()
        {
            // Any class that implements the IFoundation interface counts, whatever its nodes or
            // loads.
            return this is Foundation.IFoundation;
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
