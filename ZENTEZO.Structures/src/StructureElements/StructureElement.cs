/*
 * Defines the shared base for structural elements: it holds the element's details, connectors and
 * cuts, the elements joined to it at nodes, and the structure groups that depend on it. It also
 * builds and caches what other parts of the program consume, such as the mathematic model and the
 * per-option technical and B-rep solids. Derived types supply the geometry through virtual hooks
 * like Nodes, GetBoundingBox, GetBrepSolidInner and UpdateStructureElementInner. Most mutators of
 * details, connectors, connected elements and depended groups end with Cache.UpdateCache(this), so
 * cached views follow the change. Solids flow GetTechDrawingSolid → per-option lookup →
 * GetTechDrawingSolidInner → GetBrepSolid, and Delete tears state down in a set order before
 * disposing the drawing entity.
 */
using ZENTEZO.FiniteElements.SectionCuts;
using Drawing.Entities;
using CoreApi.HiddenLine;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.CongruentFinders;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Selections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.SolidL;
using SharpGLTF.Schema2;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ZENTEZO.Structures.StructureElements
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract partial class StructureElement : StructureBaseElement, IDrawingPart, IDrawableObject, ISelectable, IContainFeElements, IPhysicalElement, IMoveObject, ICopyObject, IContainModel, ISnapsableElement
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureElement()
        {
            // A new element starts as Built; UpdateStructureElement sets the same status again
            // each time it runs.
            BuiltStatus = BuiltStatusType.Built;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsFeaConnectable(StructureElement other)
        {
            // An element is never FEA-connectable to itself, whatever a derived hook would answer.
            if (other == this)
            {
                return false;
            }
            return IsFeaConnectableInner(other);
        }

        /// <summary>
        /// Hook for derived types to refuse FEA connection to particular elements; the base accepts
        /// every other element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual bool IsFeaConnectableInner(StructureElement other)
        {
            return true;
        }

        /// <summary>
        /// Backing flag for UseAutoD, on by default.
        /// </summary>
        private bool auto = true;

        public bool UseAutoD
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return auto; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { auto = value; }
        }

        /// <summary>
        /// Backing flag for UseDX, on by default.
        /// </summary>
        private bool dx = true;

        public bool UseDX
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return dx; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { dx = value; }
        }

        /// <summary>
        /// Backing flag for UseDY, on by default.
        /// </summary>
        private bool dy = true;

        public bool UseDY
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return dy; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { dy = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Story GetStory()
        {
            // Takes the story from the first node only; returns null when Nodes is null or empty,
            // which is always the case for the base Nodes.
            return Nodes?.FirstOrDefault()?.Story;
        }

        /// <summary>
        /// Sürekli elemanların sahip olduğu loadların basınç şeklini döndürür. 
        /// Eğer eleman sürekli eleman değilse ilgili loadların üzerinde dağıttığı alanı yada loadın üzerinde etki ettiği alanı belirleyip o şekilde basınç olarak döndürür. 
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual SurfaceShape CreateLoadShape()
        {
            // The base element has no load shape and returns null.
            return null;
        }

        /// <summary>
        /// Reading always gives null and assignments are discarded, so nothing set here can be read
        /// back.
        /// </summary>
        public DesignResultContainer_old DesignResultOld
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Backing flag for IsNonAnalysisElement, off by default.
        /// </summary>
        bool nonanalysis = false;

        public bool IsNonAnalysisElement
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return nonanalysis; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { nonanalysis = value; }
        }

        /// <summary>
        /// Backing field for ActionType, starting at FrameActionType.Prayer.
        /// </summary>
        FrameActionType actiontype = FrameActionType.Prayer;

        public FrameActionType ActionType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return actiontype; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { actiontype = value; }
        }

        /// <summary>
        /// Bu fonksiyon, duvar ve döşeme elemanları için set olarak belirlenen kesme elemanlarını belirlemek için override edilmiştir.
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual SectionCutGroups[] GetSectionCutsGroups()
        {
            // Base elements report no section cut groups.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LinkFE[] FindLinks(StructureElement stel)
        {
            // Delegates to this element's finite-element object, passing the other element's one;
            // FiniteElement comes from GetModel, so a deleted element on either side supplies
            // null.
            return FiniteElement.FindLinks(stel.FiniteElement);
        }

        /// <summary>
        /// Each flag in mode adds one test, checked in the order A, B, C, D, and the first failing
        /// test returns false; with no flags set the result is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool IsSame(StructureElement element, SameMode mode)
        {
            // Node tolerance is half the material's E value, and the division by 1 leaves it as
            // is; for example E = 200 gives a tolerance of 100 for the node comparisons below.
            var ofset = this.Material.E * 0.5 / 1;
            if (mode.HasFlag(SameMode.A))
            {
                if (!this.IsSameObject(element))
                {
                    return false;
                }
            }
            if (mode.HasFlag(SameMode.B))
            {
                if (!this.IsSameProperties(element))
                {
                    return false;
                }
            }
            if (mode.HasFlag(SameMode.C))
            {
                // Both node arrays null passes the node test; exactly one null fails it.
                var nd1 = this.Nodes;
                var nd2 = element.Nodes;
                if (nd1 != null)
                {
                    if (nd2 == null)
                    {
                        return false;
                    }
                }
                else
                {
                    if (nd2 != null)
                    {
                        return false;
                    }
                }
                if (nd1 != null)
                {
                    // Only the first two nodes of each element are compared, so both arrays must
                    // hold at least two entries once they are non-null.
                    var nd01 = nd1[0];
                    var nd02 = nd1[1];
                    var nd11 = nd2[0];
                    var nd12 = nd2[1];
                    // Each end of this element must match either end of the other, so an element
                    // drawn in the reverse direction still counts as the same; the two ends are
                    // checked independently and may match the same node of the other.
                    if (!nd01.IsSame(nd11, ofset))
                    {
                        if (!nd01.IsSame(nd12, ofset))
                        {
                            return false;
                        }
                    }
                    if (!nd02.IsSame(nd11, ofset))
                    {
                        if (!nd02.IsSame(nd12, ofset))
                        {
                            return false;
                        }
                    }
                }
            }
            if (mode.HasFlag(SameMode.D))
            {
                // Flag D compares section shapes only, through the section property's ShapeIsSame.
                if (!this.SectionPropertie.ShapeIsSame(element.SectionPropertie))
                {
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Cut[] GetNodeCuts(NodeSt nod)
        {
            // The base returns null for any node.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual Vector3f GetNamingPosition()
        {
            // Returns the default vector; derived types supply a real label position.
            return default(Vector3f);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void ReplaceNode(NodeSt oldnod, NodeSt newnode)
        {

        }
        /// <summary>
        /// Appends the given details without checking for duplicates, then refreshes the cache once
        /// for the whole batch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddDetails(params DetailBase[] conection)
        {
            _Details.AddRange(conection);
            Cache.UpdateCache(this);
        }
        /// <summary>
        /// Null entries are skipped; each real detail is removed together with every cut whose
        /// cutedDetail is that detail, and the cache is refreshed once at the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveConnection(params DetailBase[] conection)
        {
            foreach (var item in conection)
            {
                if (item == null) continue;
                _Details.Remove(item);
                // The cuts the detail made on the element go with it.
                RemoveCuts(item);
            }
            Cache.UpdateCache(this);
        }
        /// <summary>
        /// Details attached to the element; Cuts, the solid builders, the compound-detail entities
        /// and Delete all read this list.
        /// </summary>
        List<DetailBase> _Details = new List<DetailBase>();

        public DetailBase[] StructureElementDetails
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _Details.ToArray(); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set
            {
                // Replaces the whole detail list rather than merging into it, then refreshes the
                // cache.
                _Details.Clear();
                _Details.AddRange(value);
                Cache.UpdateCache(this);
            }
        }
        /// <summary>
        /// Holds the cached mathematic model and its Reset flag, which GetModel and
        /// ResetMathematicModel share.
        /// </summary>
        HasModelCach modelCach = new HasModelCach();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual Model GetModel()
        {
            // A deleted element never exposes a model, even when one is still cached.
            if (Deleted) return null;
            // The model is rebuilt only when the cache reports Reset; otherwise the stored model
            // is returned unchanged.
            if (modelCach.Reset)
            {
                modelCach.Model = CreateMathematicModel();
            }
            return modelCach.Model;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void ResetMathematicModel()
        {
            // Marks the cached model stale so that the next GetModel call rebuilds it through
            // CreateMathematicModel.
            modelCach.Reset = true;
        }

        List<IPageDrawing> attacheddrawingPages = new List<IPageDrawing>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AttachDrawingPage(params IPageDrawing[] drawingpages)
        {
            // Drops pages that are already attached, but the check is made against the list as it
            // was before this call, so a page passed twice in one call is added twice.
            var drp = drawingpages.Where(d => !attacheddrawingPages.Contains(d)).ToArray();
            attacheddrawingPages.AddRange(drp);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReAttachDrawingPage(params IPageDrawing[] drawingpages)
        {
            // Replaces the attached pages outright; no duplicate filtering happens here.
            attacheddrawingPages.Clear();
            attacheddrawingPages.AddRange(drawingpages);
        }

        public IPageDrawing[] AttechedDrawingPages
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return attacheddrawingPages.ToArray(); }
        }

        /// <summary>
        /// Backing field for CongruentInfoTag, null until something assigns it.
        /// </summary>
        CongruentInfo congruentInfo = null;

        public CongruentInfo CongruentInfoTag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return congruentInfo; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { congruentInfo = value; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool IsAvaibleForSteelAssembly()
        {
            // Base elements are left out of steel assemblies; GetTechDrawingSolidInner then gives
            // no solid for them in steel-report mode.
            return false;
        }
        NamingOption naming = new NamingOption();

        public NamingOption Naming
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return naming; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Setting a naming option also renames the drawing entity right away, so the two
                // stay in step.
                naming = value;
                DrawingEntity.Name = naming.GetName();
            }
        }

        /// <summary>
        /// Connectors and cuts of this element; Cuts filters the Cut entries out of it.
        /// </summary>
        ConnectorlList _Connectors = new ConnectorlList();
        /// <summary>
        /// Eleman ile diğer parçalar arasındaki bütün bağlantıları belirtir.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddConnectors(params Connector[] connectors)
        {
            // When IsAddNotEffectElement reports true for the given connectors, nothing is added
            // and the cache is left as it was.
            if (IsAddNotEffectElement(connectors)) return;
            _Connectors.AddNodeToConnector(this, connectors);
            Cache.UpdateCache(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveConnectors(params Connector[] connectors)
        {
            // Removal is passed straight to the connector list and is followed by a cache refresh.
            _Connectors.RemoveNodeFromConnector(connectors);
            Cache.UpdateCache(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddCut(params Cut[] cuts)
        {
            // The same IsAddNotEffectElement check is made here and again inside AddConnectors,
            // since cuts are stored as connectors.
            if (IsAddNotEffectElement(cuts)) return;
            AddConnectors(cuts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveCut(params Cut[] cuts)
        {
            // Cuts live in the connector list, so removing a cut is removing a connector.
            RemoveConnectors(cuts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveCuts(DetailBase detail)
        {
            // Finds every current cut made by the given detail and removes them together in one
            // call.
            RemoveCut(Cuts.Where(d => d.cutedDetail == detail).ToArray());
        }

        public Cut[] Cuts
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The hash set keeps one entry per cut, so a cut present both as a connector and
                // as a foundation cut appears once.
                var cutsall = _Connectors.Where(d => d is Cut).Cast<Cut>().ToHashSet();
                foreach (var item in _Details)
                {
                    // Foundation details add their own cut only when they are embedded; other
                    // foundation states add nothing.
                    if (item is FoundationBase fb)
                    {
                        if (fb.EmbadmentStatus == EmbadmentStatus.Embaded)
                        {
                            cutsall.Add(fb.CutFb);
                        }
                    }
                }
                // Null cuts, such as an embedded foundation without a CutFb, are dropped before
                // the array is returned.
                return cutsall.Where(d => d != null).ToArray();
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual bool IsBoltAnchorHoleCutable()
        {
            // The base allows bolt and anchor holes to cut it.
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SolidL.Solid[] GetTechDrawingSolid(DrawingSolidOption drawoption)
        {
            // Any exception while building the solids is swallowed, and the caller gets null, the
            // same result as an element that has no solid.
            try
            {
                return GetTechDrawingSolidlockable(drawoption);
            }
            catch (Exception)
            {

                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Solid[] GetTechDrawingSolidlockable(DrawingSolidOption drawoption)
        {
            // Solids are cached per DrawingSolidOption; a null lookup is treated as a miss, so the
            // solids are built and stored with that option.
            var solids = drawoption.GetOptionSolidInner(this);
            if (solids == null)
            {
                solids = GetTechDrawingSolidInner(drawoption);
                drawoption.AddOption(this, solids);
            }
            return solids;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            // In steel-report mode only elements accepted for steel assemblies get solids; in
            // other modes, construction-sequence elements can be hidden and the option's address
            // filter must accept this element's address.
            if (drawoption.SolidMod == SolidModTypes.SteelReport)
            {
                if (!IsAvaibleForSteelAssembly())
                {
                    return null;
                }
            }
            else
            {
                if (drawoption.HideConstructionSequenceElement && IsConstructionSequenceElement) return null;
                if (!drawoption.IsContainAdress(AdressStrings.Adress))
                {
                    return null;
                }
            }
            // The B-rep solids are requested even when brep mode is off, because the roof-cut
            // branch below also returns them.
            var brep = GetBrepSolid(drawoption);
            Solid[] rb = null;
            if (drawoption.IsEnableBrepMod)
            {
                if (brep != null)
                {
                    // In brep mode the first entry of the B-rep array is dropped and the rest is
                    // returned; with a null array the code falls through to the cut-based path.
                    rb = brep.Skip(1).ToArray();
                    return rb;
                }
            }
            var cut = this.GetSolidCut();
            var cutroof = cut?.OfType<CutRoof>();
            // An element with at least one roof cut returns its B-rep solids without the first
            // entry, and gets null when there is no B-rep array.
            if (cutroof != null && cutroof.Count() > 0)
            {
                if (cut != null)
                {
                    if (cut.OfType<CutRoof>().Count() > 0)
                    {
                        var rs = SolidL.Solid.GetAllSolids(SolidModTypes.ModelPhysical, brep[0]);
                        var context = new SolidCsgContext(brep[0]);
                        var context1 = new SolidCsgContext(context.Localbox);
                        foreach (var item in cut.OfType<CutRoof>())
                        {
                            item.CutFromSolid(context);
                            context1.Localbox.CutFromSolid(context);
                        }
                    }
                }
                if (brep != null)
                {
                    rb = brep.Skip(1).ToArray();
                }
            }else
            {
                // Without roof cuts the solids come from the plan and extrude cuts, and the
                // extrude step only runs when the element is in Execution status.
                rb = this.GetBrepSolidCut(this.BuiltStatus == BuiltStatusType.Execution);
            } 
            return rb;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SolidBrep[] GetBrepSolid(DrawingSolidOption drawoption)
        {
            // Like GetTechDrawingSolid, any exception here becomes a null result.
            try
            {
                return GetBrepSolidlockable(drawoption);
            }
            catch (Exception)
            {
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SolidBrep[] GetBrepSolidlockable(DrawingSolidOption drawoption)
        {
            // A hidden bracing detail on the element suppresses its B-rep solids completely,
            // before the option cache is consulted.
            foreach (var item in _Details)
            {
                if (item is BracingDetail br)
                {
                    if (br.IsHidden)
                    {
                        return null;
                    }
                }
            }
            // B-rep solids are cached per option in the same way as the technical solids, with a
            // null lookup counting as a miss.
            var solidbrepinavoption = drawoption.GetOptionBrepSolidInner(this);
            if (solidbrepinavoption == null)
            {
                solidbrepinavoption = GetBrepSolidInner(drawoption);
                drawoption.AddOption(this, solidbrepinavoption);
            }
            return solidbrepinavoption;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Solid[] GetSolidCut()
        {
            // Flattens every cut into its technical solids; Cuts never returns null, so the result
            // is an array, empty when there are no cuts.
            return Cuts?.SelectMany(d => d.ToTechSolids()).ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private SolidBrep[] GetBrepSolidCut(bool isconcreteendcut)
        {
            // Starts from a single empty B-rep that the cuts are combined into.
            var q = new SolidBrep[1] { SolidBrep.Empty };
            // Plan Cut
            var cutplans = Cuts?.Where(d => d is CutPlan).Cast<CutPlan>().ToArray();
            if (cutplans != null && cutplans.Length > 0)
            {
                foreach (var item in cutplans)
                {
                    // Each plan cut adds its plan-only solids, marked CutInverse, to the running
                    // result through SolidWith, in the order the cuts are listed.
                    var solid = item.ToTechSolidOnlyPlanCut();
                    foreach (var item22 in solid)
                    {
                        item22.CutInverse = true;
                    }
                    q = q.SolidWith(solid);
                }
            }
            // The flag is true only when the element's BuiltStatus is Execution, as passed by
            // GetTechDrawingSolidInner.
            if (isconcreteendcut)
            {
                if (this is ConcreteBar)
                {
                    var uc = q.ToUpsideDransedUnion();
                    if (uc.Length == 1)
                    {
                        if (uc[0].I)
                        {
                            return Array.Empty<SolidBrep>();
                        }
                    }
                }
                // Each extrude cut is marked CutInverse and intersected with the first solid of
                // the running result; the array from that intersection replaces the result for the
                // next cut.
                var extcutplans = Cuts?.Where(d => d is CutByExtrude).Cast<CutByExtrude>().ToArray();
                if (extcutplans != null && extcutplans.Length > 0)
                {
                    foreach (var item in extcutplans)
                    {
                        var solid = item.ToTechSolid();
                        solid.CutInverse = true;
                        q = q[0].IntersectWith(solid);
                    }
                }
            }
            return q;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            // The base B-rep is one empty solid, never null, so callers can always read the first
            // entry.
            return new SolidBrep[] { SolidBrep.Empty };
        }

        public Connector[] DrawingPartConnectors
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _Connectors.ToArray(); }
        }

        [Browsable(false)]
        public virtual NodeSt[] Nodes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The base element has no nodes; code that iterates Nodes without a null check
                // needs a derived type that supplies them.
                return null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddElementToNodeConnected()
        {
            // Registers this element with each of its nodes; a null Nodes makes this do nothing.
            if (Nodes == null) return;
            foreach (var nod in Nodes)
            {
                nod.AddConnectedElements(this);
            }
        }

        public virtual string ReportString
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Combines the name string with ToString, which adds the story and naming name.
                return this.GetNameString() + " & " + ToString();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Null-conditional access stops at a missing group or inner group, leaving only the
            // prefix, the slash and the name.
            return "Structure Element " + StructureElementGroup?.Group?.Group.Story + "/" + this.Naming.GetName();
        }
        #region Update Operations


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateStructureElement()
        {
            // Status is reset to Built on every call, even when no update is pending.
            BuiltStatus = BuiltStatusType.Built;
            if (isupdaterequired)
            {
                // The flag is cleared before the update work runs, so a nested call during that
                // work skips the update instead of repeating it.
                isupdaterequired= false;
                UpdateStructureElementInner();
                // Member grouping and related data are refreshed only after the derived update has
                // run, so they see the updated geometry.
                _StrMemb.UpdateMemberGrouping();
                UpdateRelatedData();
            }
        }

        /// <summary>
        /// Hook for derived types to rebuild their own data during UpdateStructureElement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void UpdateStructureElementInner()
        {
        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateForUpdater()
        {
            // After updating, the drawing entity is made visible again.
            UpdateStructureElement();
            DrawingEntity.Visible = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void UpdateAfterUpdate()
        {
            // State is restored only for elements marked Added.
            if(Added)
                this.RestoreState();
        }

        /// <summary>
        /// The base has no compound parts or details to update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void UpdateCompoundAndDetails()
        {
        }

        /// <summary>
        /// Fonksiyon geriye iç yığma hesaplarında dikkata alınacak sonlu elementleri döndürür.
        /// </summary>
        /// <param name="isgetlink"> geriye link çubuklarının da getirilmesi istenirse true verilmelidir</param>
        /// <returns></returns>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual FiniteElement[] GetInnerFeMeshElements(bool isgetlink = false)
        {
            // The base contributes no finite elements to inner mesh calculations.
            return null;
        }

        /// <summary>
        /// Fonksiyon geriye iç yığma hesaplarında dikkata alınacak, meshlenmiş halleriyle birlikte parçaları getirir.
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureElement[] GetInnerMeshElements()
        {
            // A null result from the hook is returned as null and no parent is set.
            var mesh = GetInnerMeshElements_inner();
            if (mesh == null) return null;
            foreach (var item in mesh)
            {
                // Every returned element is stamped with this element's Guid as its parent; in the
                // base case that is this element itself.
                item.ParentGuid = Guid;
            }
            // Duplicates returned by the hook are removed here.
            return mesh.Distinct().ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual StructureElement[] GetInnerMeshElements_inner()
        {
            // By default an element is its own single mesh part.
            return new StructureElement[] { this };
        }

        #endregion

        #region ConnectivityInfo Operations

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CreateConnectivityInfo(double ofset)
        {
            // Connectivity built from here is always the bounding-box kind.
            Connectivitys = CreateConnectivityInfoNew(ofset, ConnectivtyInfoType.BoundBox);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual ElementConnectivityInfoNew[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
        {
            // BoundBox info uses the bounding box enlarged by ofset; ConnectPartSolid uses a solid
            // of that same box; any other type gives null.
            if (infotype == ConnectivtyInfoType.BoundBox)
            {
                var bbox = GetBoundingBox().OffSet(ofset);
                // Every case combination is searched for links from this element's model to its
                // active object, and released links are skipped.
                var test = Workspace.FindCaseCombine();
                foreach (var item in test)
                {
                    var fl = this.FindLinks(item.ActiveObject);
                    if (fl == null) continue;
                    foreach (var item2 in fl)
                    {
                        if (item2.IsLinkRelease) continue;
                        if (item2.PhysicalElement is StructureElement stl)
                        {
                            // The link holds no end forces (they need a load case), so none are
                            // passed on.
                            LinkConnections.CreateConnectivityInfo(stl, bbox, null,
                                null);


                        }
                    }
                }
                // Exactly one info entry is returned, tying the offset box to this element.
                return new ElementConnectivityInfoNew[] { new ElementConnectivityInfoNew(bbox, infotype, this) };
            }
            else if (infotype == ConnectivtyInfoType.ConnectPartSolid)
            {
                var bbox = GetBoundingBox().OffSet(ofset);
                return new ElementConnectivityInfoNew[] { new ElementConnectivityInfoNew(bbox.GetSolid(), infotype, this) };
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual SolidL.Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            // Same enlarged bounding-box solid as the ConnectPartSolid case; derived types can
            // override it.
            var bbox = GetBoundingBox().OffSet(ofset);
            var sld = bbox.GetSolid();
            return sld;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual SolidL.Solid CreateConnectivityBoundSolid_NotTrim(double ofset)
        {
            // The base gives the same untrimmed offset box solid as
            // CreateConnectivityBoundSolidInner.
            var bbox = GetBoundingBox().OffSet(ofset);
            var sld = bbox.GetSolid();
            return sld;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void DeleteConnectivityInfo()
        {
            // Clearing connectivity leaves GetConnectedElementsAll with only the node-connected
            // elements.
            Connectivitys = null;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureElement[] GetConnectedElementsAll()
        {
            // Union of node-connected and connectivity-linked elements, with nulls and deleted
            // ones removed; the hash set removes duplicates between the two sources.
            var result = _NodeConnecteds.Where(d => d != null && !d.Deleted).ToHashSet();
            if (Connectivitys != null)
            {
                var cons = Connectivitys.Select(d => d.StructureElement).Where(d => d != null && !d.Deleted);
                result.UnionWith(cons);
            }
            return result.ToArray();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool IsConnectedNotNode(StructureElement element)
        {
            // Only the first connectivity entry for the element is examined; it counts when its
            // type is one of the two that CreateConnectivityInfoNew produces.
            var q = Connectivitys?.FirstOrDefault(s => s.StructureElement == element);
            if (q == null)
            {
                return false;
            }
            return q.InfoType == ConnectivtyInfoType.ConnectPartSolid || q.InfoType == ConnectivtyInfoType.BoundBox;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool IsConnectedFromNode(StructureElement element)
        {
            // The element must already be registered as node-connected, and this element needs at
            // least two such neighbours.
            if (!_NodeConnecteds.Contains(element)) return false;
            if (_NodeConnecteds.Count < 2) return false;
            var nds = element.Nodes?.ToHashSet();
            if (nds == null || Nodes == null) return false;
            // The two elements must share one or two nodes; no shared node or more than two fails.
            nds.IntersectWith(this.Nodes);
            if (nds.Count == 0 || nds.Count > 2) return false;
            var nd = nds.FirstOrDefault();
            if (nd == null) return false;
            // Uses the same half-of-E tolerance as IsSame; the first shared node must match
            // exactly one node of each element, so a node that sits within tolerance of two nodes
            // on either side fails.
            var ofset = this.Material.E * 0.5 / 1;
            return Nodes.Count(s => s.IsSame(nd, ofset)) == 1 && element.Nodes.Count(s => s.IsSame(nd, ofset)) == 1;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual bool IsConnectedFromNode(Type element)
        {
            // Matches the exact runtime type only, so derived types of the given type are not
            // included.
            var q = this._NodeConnecteds.Where(d => d.GetType() == element);
            if (q.Count() == 0)
            {
                return false;
            }
            // True as soon as any neighbour of that type passes the node-connection test.
            foreach (var ele in q)
            {
                if (IsConnectedFromNode(ele))
                {
                    return true;
                }
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureElement[] GetConnectedElementsFromNode()
        {
            // Keeps non-null, undeleted neighbours that pass IsConnectedFromNode; the second
            // filter reads IsDeleted where the first read Deleted.
            var result = _NodeConnecteds.Where(d => d != null && !d.Deleted && IsConnectedFromNode(d)).ToArray();

            return result.Distinct().Where(d => d.IsDeleted == false).ToArray();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureElement[] GetConnectedElementsNotNode()
        {
            // The node-connected list is copied first so that the loop below works on a fixed
            // snapshot.
            var result = _NodeConnecteds.ToArray();
            var resultall = new List<StructureElement>();
            if (Connectivitys != null)
            {
                var cons = Connectivitys.Select(d => d.StructureElement).Where(d => d != null);
                resultall.AddRange(cons);
            }
            // With no node-connected neighbours the result is only the connectivity-linked
            // elements that are not deleted.
            if (result.Length == 0)
            {
                return resultall.Where(d => d.IsDeleted == false).ToArray();
            }
            else
            {
                for (int i = 0; i < result.Length; i++)
                {
                    if (result[i] == null) continue;
                    // A node-connected neighbour is added only when
                    // Connected.IsConnectedNotAnchorNode returns false for it and this element.
                    if (!Connected.IsConnectedNotAnchorNode(result[i], this))
                    {
                        resultall.Add(result[i]);
                    }
                }
            }
            // Neighbours found in both sources appear once, and deleted ones are dropped.
            return resultall.Distinct().Where(d => d.IsDeleted == false).ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureElement[] GetConnectedElementsNotNodeNotload()
        {
            // Same set as GetConnectedElementsNotNode, without loadable elements.
            return GetConnectedElementsNotNode().Where(d => d.IsLoadableElement == false).ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StructureGroup[] GetConnectedGroups()
        {
            // Reading DependedGroups rebuilds the group set, so this call has that side effect
            // too.
            return DependedGroups;
        }

        #endregion
        /// <summary>
        /// Load container, created empty with the element.
        /// </summary>
        StructureElementLoads loads = new StructureElementLoads();

        public StructureElementLoads Loads
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return loads; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                loads = value;
            }
        }
        StructureGroup structureElementGroup = null;
        /// <summary>
        /// Virtual so derived types can change how the owning group is read or assigned; the base
        /// stores it without checks.
        /// </summary>
        public virtual StructureGroup StructureElementGroup
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return structureElementGroup; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                structureElementGroup = value;
            }
        }

        #region Element dependent operations
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddDependedGroups(params StructureGroup[] groups)
        {
            // The element's own group is never stored as a depended group.
            var groupsadd = groups.Where(d => d != this.StructureElementGroup).ToArray();
            _DependedGroup.UnionWith(groupsadd);
            Cache.UpdateCache(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveDependedGroups(params StructureGroup[] groups)
        {
            foreach (var item in groups)
            {
                // Null entries are skipped; removing a group that is not present does nothing.
                if (item == null) continue;
                _DependedGroup.Remove(item);
            }
            Cache.UpdateCache(this);
        }
        /// <summary>
        /// Groups this element depends on; the mutators update it directly and the DependedGroups
        /// getter rebuilds it.
        /// </summary>
        private HashSet<StructureGroup> _DependedGroup = new HashSet<StructureGroup>();

        public StructureGroup[] DependedGroups
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Groups are taken from non-deleted node-connected neighbours whose group is set
                // and differs from this element's own group.
                var groupsall = _NodeConnecteds.ToArray().Where(
                    d => d != null && !d.Deleted);

                var groups = groupsall.Where(d => d.StructureElementGroup != this.StructureElementGroup && d.StructureElementGroup != null).Select(d => d.StructureElementGroup).ToHashSet();
                var names = groups.Select(d => d.Name).ToHashSet();
                // Each such group pulls in every group listed under its parent group; group names
                // decide membership, so groups sharing a name are added once.
                foreach (var ele in groups.ToArray())
                {
                    foreach (var ele1 in ele.Group.StructureGroupList)
                    {
                        if (!names.Contains(ele1.Name))
                        {
                            names.Add(ele1.Name);
                            groups.Add(ele1);
                        }
                    }
                }
                // The stored set is replaced by the computed one, so groups added earlier through
                // AddDependedGroups or the setter are lost on the next read.
                _DependedGroup.Clear();
                _DependedGroup.UnionWith(groups);
                return _DependedGroup.ToArray();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set
            {
                // Replaces the stored set; the next read of the getter recomputes it anyway.
                _DependedGroup.Clear();
                _DependedGroup.UnionWith(value);
            }
        }
        #region Node Connected Elements
        /// <summary>
        /// Elements registered as joined to this element at its nodes; the list allows duplicates
        /// and most connectivity queries start from it.
        /// </summary>
        private List<StructureElement> _NodeConnecteds = new List<StructureElement>();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddConnectedElementsNotLoad(params StructureElement[] elements)
        {
            // Nulls and loadable elements are skipped; the rest are registered one at a time.
            foreach (var ele in elements)
            {
                if (ele == null) continue;
                if (!ele.IsLoadableElement)
                {
                    AddConnectedElementsinner(ele);
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddConnectedElementsinnernotload(params StructureElement[] elements)
        {
            foreach (var ele in elements)
            {
                _NodeConnecteds.Add(ele);
            }
            _DependedGroup.UnionWith(elements.Select(d => d.StructureElementGroup).Where(d => d != null && this.StructureElementGroup != d));

            Cache.UpdateCache(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddConnectedElements(params StructureElement[] elements)
        {
            // Non-loadable elements are registered directly; loadable ones are used only when they
            // are linear elements.
            foreach (var element in elements)
            {
                if (element == null) continue;
                if (!element.IsLoadableElement)
                {
                    AddConnectedElementsinner(element);
                }
                else if (element is LinearElement le)
                {
                    // For a loadable linear element whose parent group lists more than one
                    // structure group, every element of the first listed group is registered
                    // instead of the element itself; otherwise nothing is added for it.
                    var gr = le.StructureElementGroup;
                    if (gr != null)
                    {
                        if (gr.Group.StructureGroupList.Count > 1)
                        {
                            AddConnectedElementsinner(le.StructureElementGroup.Group.StructureGroupList[0].StructureElements.ToArray());
                        }
                    }
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddConnectedElementsinner(params StructureElement[] elements)
        {
            // Elements are appended without a duplicate check, so registering the same element
            // twice stores it twice.
            foreach (var ele in elements)
            {
                _NodeConnecteds.Add(ele);
            }
            // Unlike AddDependedGroups, this path does not exclude the element's own group.
            _DependedGroup.UnionWith(elements.Select(d => d.StructureElementGroup).Where(d => d != null));

            Cache.UpdateCache(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveConnectedElementsNotload(params StructureElement[] elements)
        {
            // Nulls and loadable elements are skipped; only non-loadable ones are unregistered.
            foreach (var ele in elements)
            {
                if (ele == null) continue;
                if (!ele.IsLoadableElement)
                {
                    RemoveConnectedElementsinner(ele);
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RemoveConnectedElementsinnernotload(params StructureElement[] elements)
        {
            foreach (var ele in elements)
            {
                _NodeConnecteds.Remove(ele);
            }
            var groupremove = elements.Select(d => d.StructureElementGroup).Where(d => d != null);
            var resultgroup = new HashSet<StructureGroup>();
            foreach (var ele in groupremove)
            {
                if (_NodeConnecteds.Any(d => d.StructureElementGroup == ele))
                {
                    continue;
                }
                if (_DependedGroup.Contains(ele))
                {
                    resultgroup.Add(ele);
                }

            }
            _DependedGroup.ExceptWith(resultgroup);
            Cache.UpdateCache(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveConnectedElements(params StructureElement[] elements)
        {
            // Passes the elements on unfiltered; a null entry here reaches the group lookup in the
            // inner method.
            RemoveConnectedElementsinner(elements);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RemoveConnectedElementsinner(params StructureElement[] elements)
        {
            foreach (var ele in elements)
            {
                // List.Remove drops only the first occurrence, so an element registered twice
                // stays registered once.
                if (_NodeConnecteds.Contains(ele))
                {
                    _NodeConnecteds.Remove(ele);
                }
            }
            var groupremove = elements.Select(d => d.StructureElementGroup).Where(d => d != null);
            var resultgroup = new HashSet<StructureGroup>();
            // A group is dropped from the depended set only when no remaining neighbour belongs to
            // it; for example, removing one of two neighbours in group G keeps G.
            foreach (var ele in groupremove)
            {
                if (_NodeConnecteds.Any(d => d.StructureElementGroup == ele))
                {
                    continue;
                }
                if (_DependedGroup.Contains(ele))
                {
                    resultgroup.Add(ele);
                }
            }
            _DependedGroup.ExceptWith(resultgroup);
            Cache.UpdateCache(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ClearConnectedElements()
        {
            // Clears both the neighbours and the depended groups, then refreshes the cache.
            _NodeConnecteds.Clear();
            _DependedGroup.Clear();
            Cache.UpdateCache(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NodeSt FindNode(StructureElement otherelement)
        {
            // Returns the first node lying on the other element, or null when none does; Nodes
            // must not be null.
            return Nodes.FirstOrDefault(d => d.IsOnElement(otherelement));
        }
        #endregion
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Delete()
        {
            // Iterates over a copy of the details so the list can change while each detail is
            // deleted.
            foreach (var item in _Details.ToArray())
            {
                item.Delete();
            }
            Naming.Reset();
            DeleteConnectivityInfo();
            Workspace.StructureElements.RemoveElement(this);
            if (IsSelected)
            {
                // A selected element is reported to the workspace as deselected before it leaves
                // its group.
                Workspace.SelectionChanged(new StructureElement[] { }, new StructureElement[] { this });
            }
            StructureElementGroup?.RemoveStructureElement(this);
            StructureElementGroup = null;
            if (UpdateNews)
            {
                // The element is taken out of the pending-update list only when UpdateNews is set.
                Workspace.UpdatedElements.Remove(this);
            }
            if (this.IsLoadableElement)
            {
                // A loadable element is used here as a LinearElement so that it can leave its
                // loadable group.
                LinearElement element = this as LinearElement;
                element.RemoveLoadableGroup();

            }
            // The element is marked deleted before nodes are pruned, so the node-use check can
            // tell this element is gone.
            IsDeleted = true;
            RemoveUnusedNodes();
            // The drawing entity is disposed last, after every other step has read its state.
            this.DrawingEntity.Dispose();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void RemoveUnusedNodes()
        {
            if (Nodes != null)
            {
                // Works on a copy of the nodes, since removing a node from the workspace can
                // change the element's node list.
                var list = Nodes.ToList();
                // Each node no other element uses is removed.
                var ofset = Structure.NodeTolerance;
                foreach (var ltem in list)
                    if (!ltem.Employed(ofset)) Workspace.RemoveRealNode(ltem);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DisconnectElement()
        {
            // Derived cleanup runs before the shared node connection data is removed.
            DisconnectElementInner();
            Connected.RemoveNodeConnectinf(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void DisconnectElementInner()
        {
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual ICopyObject CreateCopy(CopyData data)
        {
            // Every node-connected neighbour is disconnected, over a snapshot because
            // disconnecting can change the list; the base returns no copy, so derived types must
            // build it.
            foreach (var nod in _NodeConnecteds.ToArray())
            {
                nod.DisconnectElement();
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Move(CopyData data)
        {
            // Moving first disconnects this element from its nodes; derived types do the actual
            // move.
            DisconnectElement();
        }

        MoveMode IMoveObject.Mode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return default(MoveMode); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual object GetParentUpdateObject()
        {
            // Base elements have no parent to update.
            return null;
        }

        public virtual MoveInfo MoveInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual StructureElement CreateCopyProperties()
        {
            // The base returns null; derived types build a property copy.
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual double GetWeight()
        {
            // The base weight is zero, so totals skip elements that do not override it.
            return 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual double GetSurfaceArea()
        {
            // The base surface area is zero.
            return 0;
        }

        public bool IsLumpMass { get; set; } = false;

        public BaseFeObject FiniteElement
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return GetModel(); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void CreateIsolatedFoundationFeModel()
        {
            base.CreateIsolatedFoundationFeModel();
        }
        public virtual ElementType ElementType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return default(ElementType); }
        }

        /// <summary>
        /// Drawing entity owned by this element; Delete disposes it.
        /// </summary>
        EntityGroup drawinEnt = new EntityGroup();

        public EntityGroup DrawingEntity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return drawinEnt; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetEnts(Entity ent)
        {
            // Replaces everything in the drawing entity with the single given entity.
            drawinEnt.Clear();
            drawinEnt.Add(ent);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetEnts(Entity[] ents)
        {
            // Replaces everything in the drawing entity with the given entities.
            drawinEnt.Clear();
            drawinEnt.AddRange(ents);
        }

        #region Entity Creates

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void InvertEntityForRebarShow(List<Entity> entsall)
        {
            // Compound details come first, then one entity per cut solid, then the workspace's
            // rebar-show entity for this element.
            var ents = this.GetCompoundDetails();
            if (ents != null)
            {
                entsall.AddRange(ents);
            }
            var sols = this.GetSolidCut();
            if (sols != null)
            {
                foreach (var item in sols)
                {
                    entsall.Add(item.CreateEntity());
                }
            }
            entsall.Add(Workspace.InvertEntityForRebarShow(this));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Entity[] CreateRebarDrawing()
        {
            // Deleted elements produce no rebar drawing.
            if (Deleted) return null;
            List<Entity> entsall = new List<Entity>();
            InvertEntityForRebarShow(entsall);
            return entsall.ToArray();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Entity[] GetCompoundDetails()
        {
            // Only compound lines, anchors and bracing details take part; a null result means none
            // are attached.
            var dets = from d in _Details
                       where d is CompoundStrLine ||
                            d is Anchor ||
                            d is BracingDetail
                       select d;
            var ents = dets.ToArray();
            if (ents.Length == 0) return null;
            for (int i = 0; i < ents.Length; i++)
            {
                // Anchors are replaced by their rebar-show form before the entities are collected.
                if (ents[i] is Anchor basedetailanchor)
                {
                    ents[i] = basedetailanchor.InvertEntityForRebarShow(basedetailanchor);
                }
            }
            // Only items that are entities are kept, so details that are not drawable entities are
            // left out.
            return ents.OfType<Entity>().ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void CreateEntity()
        {
            // Uses the shared default option, so the B-rep solids come from, or are stored in,
            // that option's cache.
            var ent = GetBrepSolid(DrawingSolidOption.DefaultOption);
            drawinEnt.Clear();
            // The entity is always cleared, and it stays empty when no solids came back, including
            // after an exception.
            if (ent != null && ent.Length > 0)
            {
                drawinEnt.Add(ent);
            }

            // Name and tag are set even when the entity holds no solids.
            drawinEnt.Name = Naming.GetName();
            drawinEnt.Tag = new ElementTagInfo(this);
        }
        #endregion

        #region Selections
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SelectEntity(System.Drawing.Color? color, System.Drawing.Color? edgecolor, ZENTEZO.Graphics.Drawing.Entities.Mode mode)
        {
            // The color, edge color and mode arguments are not passed on to the drawing entity.
            this.DrawingEntity.Select();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void DeSelectEntity()
        {
            this.DrawingEntity.DeSelect();
        }

        private bool issel = false;

        public bool Selected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return issel; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // The selection flag is pushed to each connector so they are highlighted together
                // with the element.
                issel = value;
                foreach (var item in Connectors)
                {
                    item.Selected = value;
                }
            }
        }

        public bool IsManuelSelected { get; set; }

        public object SelectedTag
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this; }
        }

        public virtual DetailBase[] CompoundDetails
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }
        public virtual StructureElement[] CompoundElement
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void SetNodeConstraints(NodeConstraintsMode constraints)
        {

        }
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ObjectCreated()
        {
            base.ObjectCreated();
            // Creation queues an object-creator formulation operation on a newly created
            // formulation task.
            WorkspaceFormulationTask.CreateFormulationTask().AddOpertion(new ObjectCreatorFormulation(this));
        }

        #region Connection part operartions
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public  bool IsConnectedOtherWithConnector_forfe(StructureElement other)
        {

            // Each side gathers, for all of its connectors, the connectors of that side attached
            // to anything reachable from them; a shared connector between the two sets means the
            // elements are linked through connectors.
            var fa = _Connectors.ToArray().SelectMany(d => FindAllConenctors_ConnectParts(d));
            var fb = other._Connectors.ToArray().SelectMany(d => other.FindAllConenctors_ConnectParts(d));
            if (fa.Intersect(fb).Count() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Connector[] FindAllConenctors_ConnectParts(Connector testconnect)
        {
            // Everything reachable from the test connector is collected, and this element's
            // connectors attached to any of those items are kept, without duplicates.
            var vars = testconnect.FindConnectedVarsExt().ToHashSet();
            var ret = new HashSet<Connector>();

            foreach (var ele in vars)
            {
                ret.UnionWith(this._Connectors.ToArray().Where(d=>d.AttechedConnectors.Contains(ele)));
            }
            return ret.ToArray();
        }
        #endregion

        #region Bounding Boxs

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual BoundingBoxD GetBoundingBox()
        {
            // The base bounding box is the default value, and the connectivity solids and snap
            // edges build on it.
            return default(BoundingBoxD);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BoundingBox GetBoundingBoxF()
        {
            // The base returns the default box.
            return default(BoundingBox);
        }
        #endregion

        #region Slab Shell Operations

        /// <summary>
        /// Flag with its own storage, off by default.
        /// </summary>
        public bool BlockAraEleman { get; set; } = false;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void AssingBlock()
        {
            
        }
        #endregion

        #region Snaps

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector3d[] GetSnapsPositions()
        {
            // Snap points are the node positions; Nodes must be non-null, which needs a derived
            // type.
            return Nodes.Select(d => d.Position).ToArray();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Vector3d[] GetSnapsEdges()
        {
            // Snap edges come from the bounding box, so the base gives the edges of the default
            // box.
            return GetBoundingBox().GetEdges();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Entity[] GetSnapsEntities()
        {
            // Passes on to the inner snap-entity method.
            return GetSnapsEntitiesInner();
        }


        #endregion
    }
}
