/*
 * Base of the drawn parts. Each part wraps the hidden-line edge result of one model object, counts
 * its edges by line type, keeps its box on the drawing, and turns the edges into screen entities
 * and DXF lines. The constructor stores the drawing first because Create, which runs last, needs
 * ParentDrawing to compute the bound. Subclasses change how entities are built
 * (CreateEntityInner), the main directions, the mark label and the snap points. Selection
 * recolours the group that CreateEntity builds, and the connection tests compare the model
 * connectors of two parts.
 */
using CadDrawing.AutomaticPositioner;
using CadDrawing.EdgeResults;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using CadDrawing.Snaps;
using System.Diagnostics.Contracts;
using CadDrawing.HiddenLines;
using CadDrawing.Settings;
using CadDrawing.DxfExport;
using WW.Cad.Model.Tables;
using Structure = CadDrawing.EdgeResults.Edge;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Graphics.Drawing.Entities.LinedEntities;
using ZENTEZO.Graphics.Drawing.Entities;

namespace CadDrawing.DrawingParts
{
    public abstract class Part : DxfExportBase, IDrawableObject, ISelectable, ICadObjectcs 
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Part(EdgeResultsGroup result, DrawingBase parentdrawing)
        {
            // The drawing is set before Create runs at the end, because UpdatePartBound reads the
            // drawing's reference point and directions. A null drawing therefore only works when
            // the result has no edges, since an empty result returns before ParentDrawing is read.
            parentdrawing_ = parentdrawing;
            hiddensurfresult = new PartResult(result) { ParentDrawing = parentdrawing };
            partviewsetting = parentdrawing?.PartViewSetting;
            // With no drawing or no view setting, hidden and self-hidden lines both start switched
            // off.
            isvisiblehiddenline = partviewsetting?.isshowhiddenline ?? false;
            isvisibleselfhiddenline = partviewsetting?.isvisibleselfhiddenline ?? false;
            // Marks and part names start shown, and visible lines start green.
            isshowmark = true;
            isshowpartname = true;
            color = System.Drawing.Color.Green;
            Create();
        }
        /// <summary>
        /// Write-only alias that the constructor uses to set the backing field of ParentDrawing.
        /// </summary>
        DrawingBase parentdrawing_ { set => parentdrawing = value; }

        /// <summary>
        /// The model object drawn (a frame, a plate, a bolt ...).
        /// </summary>
        public object ParentObject => hiddensurfresult?.ParentObject;

        /// <summary>
        /// The ranges of the part kept when the drawing is shortened (drawing millimetres).
        /// </summary>
        public partsegment[] PartSegments;
        public PartViewSetting PartViewSetting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return partviewsetting;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                partviewsetting = value;
            }
        }

        public bool IsDrawBoltHoleParentEdge;
        public CadDrawing.HiddenLines.DrawingBound BoundConstraint;
        /// <summary>
        /// Edge counts for each line type, filled by CalculateInfo when the part is built.
        /// </summary>
        public int HiddenLineCount;
        public int SelfHiddenLineCount;
        public int VisibleLineCount;
        /// <summary>
        /// Null when the result has no edges (see UpdatePartBound); Combine skips such parts.
        /// </summary>
        public PartBound PartBound;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create()
        {
            // Recomputes the counts and the bound from the current result; the constructor calls
            // this once.
            CalculateInfo();
            UpdatePartBound();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CalculateInfo()
        {
            // Each count scans all edges separately, and an edge of any other line type is counted
            // in none of the three.
            HiddenLineCount = hiddensurfresult.Edges.Count(e => e.linetype == LineType.Hidden);
            SelfHiddenLineCount = hiddensurfresult.Edges.Count(e => e.linetype == LineType.SelfHidden);
            VisibleLineCount = hiddensurfresult.Edges.Count(e => e.linetype == LineType.Visible);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool CalculateMainDirection(out Vector3d v1, out Vector3d v2, out Vector3d v3)
        {
            // The drawing's own axes: right, up and the viewing direction.
            v1 = ParentDrawing.RightDirection;
            v2 = ParentDrawing.UpDirection;
            v3 = ParentDrawing.FrontDirection;
            // Always succeeds here; PartFrameBase falls back to this version when it has no frame.
            return true;
        }

        private PartViewSetting partviewsetting;
        /// <summary>
        /// Distinct drops end points that are exactly equal, so a corner where two visible lines
        /// meet gives one snap point. Each point is kept together with its projection and its
        /// transformed drawing position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual SnapsPoint[] GetSnapsPoint()
        {
            // The end points of the part's visible lines.
            return hiddensurfresult.Edges.Where(e => e.linetype == LineType.Visible)
                .SelectMany(e => new[] { e.P1Real, e.P2Real }).Distinct()
                .Select(p => new SnapsPoint(p, ParentDrawing.ProjectPoint(p), ParentDrawing.TransformPoint(p), ParentDrawing)).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Part CreateCopy(DrawingBase parentdraw)
        {
            // MemberwiseClone shares every reference field with the original (view setting,
            // PartSegments, PartBound and so on). That is why the drawing and the edge result are
            // replaced with the copy's own below.
            var copy = (Part)MemberwiseClone();
            copy.parentdrawing = parentdraw;
            copy.hiddensurfresult = hiddensurfresult.CreateCopy();
            copy.hiddensurfresult.ParentDrawing = parentdraw;
            // With the group cleared, DrawingEntity is null for the copy until CreateEntity runs
            // on it.
            copy.group = null;
            return copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Ismarkable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MarkLocationTest[] GetAutoMarkLocations(double markwidth)
        {
            // Points along the part's longest visible line, each with a label place above and
            // below the drawing, nearest first.
            var longest = hiddensurfresult.Edges.Where(e => e.linetype == LineType.Visible).OrderByDescending(e => e.CalculateScreenlength()).FirstOrDefault();
            // A part with no visible line gets no candidate locations.
            if (longest == null)
                return new MarkLocationTest[0];
            // The clip bound of the drawing fixes the rows: row number level lies 3 × markwidth ×
            // level beyond its top or bottom.
            var b = ParentDrawing.CreateClipbound();
            var start = ParentDrawing.TransformPoint(new Vector2d(longest.P1.x, longest.P1.y));
            var end = ParentDrawing.TransformPoint(new Vector2d(longest.P2.x, longest.P2.y));
            var list = new List<MarkLocationTest>();
            // Four rows, eight points and two sides give 64 candidates. For example, markwidth 5
            // puts the rows 15, 30, 45 and 60 above Top and below Bottom.
            for (int level = 1; level <= 4; level++)
                foreach (var p in GetIntermediatePoints(start, end))
                {
                    list.Add(new MarkLocationTest(p, new Vector2d(p.x, b.Top + markwidth * 3 * level)));
                    list.Add(new MarkLocationTest(p, new Vector2d(p.x, b.Bottom - markwidth * 3 * level)));
                }
            // Candidates are sorted by the straight distance from the point on the part to the
            // label place, so the nearest row on the nearer side comes first.
            return list.OrderBy(m => (m.LabelPoint - m.PartPoint).Length).ToArray();
        }

        /// <summary>
        /// With count 8 the points sit at 1/9 to 8/9 of the way along. Those at 4/9 and 5/9 are
        /// equally near the middle and come first in that order, and those at 1/9 and 8/9 come
        /// last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector2d[] GetIntermediatePoints(Vector2d start, Vector2d end, int count = 8)
        {
            // count points evenly inside the segment, the middle ones first.
            return Enumerable.Range(1, count).Select(i => Vector2d.Lerp(start, end, (double)i / (count + 1)))
                .OrderBy(p => (p - (start + end) / 2).Length).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d DistancePointToLineSegment(Vector2d linep1, Vector2d linep2, Vector2d testpoint, out double distance, out double t, double mindistance)
        {
            // The nearest point of the segment, its parameter and distance; within mindistance of an
            // end the end itself is taken.
            var d = linep2 - linep1;
            double len2 = Vector2d.Dot(d, d);
            // t is the test point's projection on the segment, clamped to 0..1. A zero-length
            // segment gives t 0 and its single point.
            t = len2 == 0 ? 0 : System.Math.Max(0, System.Math.Min(1, Vector2d.Dot(testpoint - linep1, d) / len2));
            var p = linep1 + d * t;
            // For example, segment (0,0)-(10,0) with test point (3,4) gives t 0.3, p (3,0) and
            // distance 4. With mindistance 5, p is only 3 from the start, so it becomes (0,0) with
            // t 0 and distance 5. The start is checked first, so it wins when both ends are near.
            if ((p - linep1).Length < mindistance) { p = linep1; t = 0; }
            else if ((p - linep2).Length < mindistance) { p = linep2; t = 1; }
            distance = (testpoint - p).Length;
            return p;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetMarkLabel()
        {
            // Uses the naming of the model part when it has one, otherwise its ToString. The
            // result is null when the object is not an IDrawingPart.
            return Drawingpart?.Naming?.ToString() ?? Drawingpart?.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// The part's bound on its drawing (millimetres, not shortened).
        /// </summary>
        public PartBound CalculateBondary(DrawingBound bounds)
        {
            // Projects every edge end point, hidden ones included, onto the drawing's right and up
            // directions, measured from its reference point.
            return new PartBound(this, ParentDrawing.PlaneReferencePoint, ParentDrawing.RightDirection, ParentDrawing.UpDirection);
        }

        public void UpdatePartBound()
        {
            // An empty result gives null rather than a box left at its ±MaxValue start values.
            PartBound = hiddensurfresult.Edges.Length == 0 ? null : new PartBound(hiddensurfresult.Edges, ParentDrawing.PlaneReferencePoint, ParentDrawing.RightDirection, ParentDrawing.UpDirection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound calculateBound(Vector3d v1, Vector3d v2)
        {
            // Measures the bound from the drawing's reference point along any two chosen axes.
            return calculateBound(ParentDrawing.PlaneReferencePoint, v1, v2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual PartBound calculateBound(Vector3d origin, Vector3d v1, Vector3d v2)
        {
            return new PartBound(this, origin, v1, v2);
        }

        /// <summary>
        /// A shift of the part on its drawing, in drawing millimetres.
        /// </summary>
        public Vector2d DrawingTranslete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return drawingtranslate;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                drawingtranslate = value;
            }
        }
        /// <summary>
        /// Added to every point that createEntity and SaveDxf place; it starts at zero.
        /// </summary>
        Vector2d drawingtranslate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadDrawing.HiddenLines.DrawingBound CalculateBound3d(Vector3d normalvector, Vector3d rightvector, Vector3d upvector)
        {
            // Builds a temporary view from the given directions and the drawing's reference point,
            // then takes the box of all projected edge end points, hidden ones included.
            var view = new ViewInfo { Front = normalvector, Right = rightvector, Up = upvector, Referencepoint = ParentDrawing.PlaneReferencePoint };
            return DrawingBound.CreateFromPoints(hiddensurfresult.Edges.SelectMany(e => new[] { view.ProjectNew(e.P1Real), view.ProjectNew(e.P2Real) }));
        }

        public virtual IDrawingPart Drawingpart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null when the model object is not an IDrawingPart. Labels, the selection tag and
                // the connection tests then give null, empty or false.
                return ParentObject as IDrawingPart;
            }
        }

        public Color Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return color;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                color = value;
            }
        }

        /// <summary>
        /// Colour of visible lines. createEntity draws other line types light grey, and
        /// DeSelectEntity puts this colour back on the entities.
        /// </summary>
        private Color color;
        /// <summary>
        /// The part's edges; every count, bound, entity and DXF line is built from them.
        /// </summary>
        private PartResult hiddensurfresult;
        public PartResult HiddenSurfResult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hiddensurfresult;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                hiddensurfresult = value;
            }
        }

        private bool isshowmark;
        private bool isshowassembly;
        public bool IsShowMark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isshowmark;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isshowmark = value;
            }
        }

        private bool isshowpartname;
        public bool IsShowAssembly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isshowassembly;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isshowassembly = value;
            }
        }

        public bool IsShowPartName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isshowpartname;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isshowpartname = value;
            }
        }

        private DrawingBase parentdrawing;
        public DrawingBase ParentDrawing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return parentdrawing;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                parentdrawing = value;
            }
        }

        /// <summary>
        /// Built by CreateEntity and reset to null by CreateCopy; SelectEntity and DeSelectEntity
        /// recolour its entities.
        /// </summary>
        protected EntityGroup group;
        public EntityGroup DrawingEntity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return group;
            }
        }

        /// <summary>
        /// Starts from the drawing's view setting. IsEdgeShown reads it on every build, so a change
        /// takes effect on the next CreateEntity.
        /// </summary>
        protected bool isvisiblehiddenline;
        public bool IsShowHiddenLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isvisiblehiddenline;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isvisiblehiddenline = value;
            }
        }

        protected bool isvisibleselfhiddenline;
        public bool IsShowSelfHiddenLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isvisibleselfhiddenline;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isvisibleselfhiddenline = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefresDrawingScreen()
        {
            // The entities are rebuilt before the page is asked to redraw, so the page gets the
            // new group.
            CreateEntity();
            // The page update is skipped when there is no drawing or no page.
            ParentDrawing?.ParentPage?.UpdatePageDrawing(ParentDrawing);
        }

        /// <summary>
        /// Uses the same filter and layers as CreateEntityInner, but makes one entity per edge and
        /// never draws thick lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateEntityInner_optimizedeğil(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
            // One line entity for each edge.
            foreach (var edge in hiddensurfresult.Edges)
                if (IsEdgeShown(edge, createhiddenlineifavaible))
                    ents.Add(createEntity(new[] { edge }, false, edge.linetype, edge.linetype == LineType.Visible ? SelectVisibleLayer(this) : LayerHiddenModel));
        }

        /// <summary>
        /// Visible lines always pass. Hidden and self-hidden lines pass only when the caller allows
        /// hidden lines and the matching flag is on. Any other line type never passes.
        /// </summary>
        bool IsEdgeShown(Structure edge, bool createhiddenlineifavaible)
        {
            return edge.linetype == LineType.Visible
                || (createhiddenlineifavaible && edge.linetype == LineType.Hidden && IsShowHiddenLine)
                || (createhiddenlineifavaible && edge.linetype == LineType.SelfHidden && IsShowSelfHiddenLine);
        }

        /// <summary>
        /// Points are transformed to the drawing, shifted by DrawingTranslete and given z 0. Each
        /// consecutive pair holds the two ends of one edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LinedEntity createEntity(Structure[] edges, bool richline, LineType lintype, DxfLayer layer)
        {
            // The edges as drawing lines (two points each), on the given layer.
            var points = edges.SelectMany(e => new[] { ParentDrawing.TransformPoint(new Vector2d(e.P1.x, e.P1.y)), ParentDrawing.TransformPoint(new Vector2d(e.P2.x, e.P2.y)) })
                .Select(p => new Vector3d(p.x + drawingtranslate.x, p.y + drawingtranslate.y, 0)).ToArray();
            // Only visible lines take the part's colour; every other line type is light grey
            // whatever Color is.
            var entity = new LinedEntityCad(points) { Layer = layer, Color = lintype == LineType.Visible ? Color : System.Drawing.Color.LightGray };
            entity.EntitType = EntityType.polygonline;
            // Rich lines are 2 wide; CreateEntityInner asks for them on visible lines only.
            if (richline)
                entity.LineWidth = 2;
            return entity;
        }

        public bool IsMarked;
        /// <summary>
        /// A part therefore gives at most one entity per line type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateEntityInner(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
            // Lines of one kind go in one entity.
            foreach (var kind in hiddensurfresult.Edges.Where(e => IsEdgeShown(e, createhiddenlineifavaible)).GroupBy(e => e.linetype))
                ents.Add(createEntity(kind.ToArray(), kind.Key == LineType.Visible, kind.Key, kind.Key == LineType.Visible ? SelectVisibleLayer(this) : LayerHiddenModel));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateEntity()
        {
            var ents = new List<Entity>();
            CreateEntityInner(ents);
            // Each call replaces the whole group with fresh entities in the part's own colours.
            group = new EntityGroup(ents.ToArray());
        }

        /// <summary>
        /// The part's lines on the page: visible lines on the part's layer, hidden ones (when they
        /// are shown) on the hidden layer; a line across a shortened range is drawn only where
        /// the part is kept.
        /// </summary>
        public virtual void SaveDxf(WW.Cad.Model.DxfModel document, double scale)
        {
            foreach (var edge in hiddensurfresult.Edges)
            {
                // Uses the same filter as on screen, with hidden lines allowed.
                if (!IsEdgeShown(edge, true))
                    continue;
                var layer = edge.linetype == LineType.Visible ? SelectVisibleLayer(this) : LayerHiddenModel;
                // Each kept piece becomes its own DxfLine, shifted by DrawingTranslete before
                // ToPage scales it to the page.
                foreach (var (a, b) in ParentDrawing.SplitAtCuts(new Vector2d(edge.P1.x, edge.P1.y), new Vector2d(edge.P2.x, edge.P2.y)))
                    document.Entities.Add(new WW.Cad.Model.Entities.DxfLine(ParentDrawing.ToPage(a + drawingtranslate, scale), ParentDrawing.ToPage(b + drawingtranslate, scale)) { Layer = layer });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object GetMarkParentElement()
        {
            return Drawingpart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ISelectable.SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {
            // The flag is set even when nothing is recoloured, for example before CreateEntity has
            // run or when no colour is given.
            isselected = true;
            if (group != null && color != null)
                foreach (var e in group.Entities)
                    e.SetColor(color.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ISelectable.DeSelectEntity()
        {
            // Sets Color on every entity of the group, when there is one.
            isselected = false;
            if (group != null)
                foreach (var e in group.Entities)
                    e.SetColor(Color);
        }

        private bool isselected;
        bool ISelectable.Selected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isselected;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                isselected = value;
            }
        }

        private bool ismanuelselected;
        bool ISelectable.IsManuelSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ismanuelselected;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ismanuelselected = value;
            }
        }

        object ISelectable.SelectedTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Drawingpart;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Part[] GetConnectedStElements()
        {
            // The drawing's parts of the model elements joined to this part.
            var connected = Drawingpart?.GetConnectedStructureElements() ?? new ZENTEZO.Structures.StructureElements.StructureElement[0];
            // A drawn part counts when its model element is among those reported as connected.
            // With no model part the connected list is empty.
            return ParentDrawing.drawingparts.Where(p => connected.Contains(p.Drawingpart as ZENTEZO.Structures.StructureElements.StructureElement)).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Part[] GetConnectedPart()
        {
            // Excludes this part itself, and tests each other part of the drawing for a weld
            // first, then a bolt.
            return ParentDrawing.drawingparts.Where(p => p != this && IsConnected(p)).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsConnected(Part partother)
        {
            return IsWelded(partother) || IsBolted(partother);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsWelded(Part partother)
        {
            var other = partother.Drawingpart;
            // Looks only at this part's welds. A weld counts when the other part is among its
            // connected parts or is its main or welded part. Missing connector lists count as
            // empty.
            return Drawingpart != null && other != null && (Drawingpart.DrawingPartConnectors ?? new ZENTEZO.Structures.Connections.Connectors.Connector[0]).OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>().Any(w => w.ConnectedPart.Contains(other as ZENTEZO.Structures.Connections.ConnectionParts.Part) || w.MainPart == other || w.WeldedPart == other);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBolted(Part partother)
        {
            var other = partother.Drawingpart;
            var connectors = Drawingpart?.DrawingPartConnectors ?? new ZENTEZO.Structures.Connections.Connectors.Connector[0];
            // Every connector of this part that is not a weld is taken as a bolt. The parts are
            // bolted when the other part's connector list contains one of them.
            return Drawingpart != null && other != null && connectors.Except(connectors.OfType<ZENTEZO.Structures.Connections.Connectors.Welds.Weld>())
                .Any(c => (other.DrawingPartConnectors ?? new ZENTEZO.Structures.Connections.Connectors.Connector[0]).Contains(c));
        }
    }
}
