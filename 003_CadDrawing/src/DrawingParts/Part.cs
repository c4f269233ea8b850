using CadDrawing.EdgeResults;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;
using System.Collections.Generic;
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
    /// <summary>
    /// Base for every drawable part. It holds display flags, the projected bound and the built
    /// entity group, and answers selection and connection queries. Subclasses override directions,
    /// bounds, marking and entity creation.
    /// </summary>
    public abstract class Part : DxfExportBase, IDrawableObject, ISelectable, ICadObjectcs 
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Part(EdgeResultsGroup result, DrawingBase parentdrawing)
        {
        }
        public PartViewSetting PartViewSetting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(PartViewSetting);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool IsDrawBoltHoleParentEdge;
        public CadDrawing.HiddenLines.DrawingBound BoundConstraint;
        /// <summary>
        /// Separate counts for hidden, self-hidden and visible lines, matching the IsShowHiddenLine
        /// and IsShowSelfHiddenLine switches.
        /// </summary>
        public int HiddenLineCount;
        public int SelfHiddenLineCount;
        public int VisibleLineCount;
        public PartBound PartBound;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CalculateInfo()
        {
        }

        /// <summary>
        /// Outputs three direction vectors for the part. PlatePart's override puts the plate normal
        /// in the third slot. This base always returns true, so callers never see a failure from
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool CalculateMainDirection(out Vector3d v1, out Vector3d v2, out Vector3d v3)
        {
            v1 = default(Vector3d);
            v2 = default(Vector3d);
            v3 = default(Vector3d);
            return true;
        }

        private PartViewSetting partviewsetting;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual SnapsPoint[] GetSnapsPoint()
        {
            return default(SnapsPoint[]);
        }

        /// <summary>
        /// parentdraw is the drawing that will own the copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Part CreateCopy(DrawingBase parentdraw)
        {
            return default(Part);
        }

        /// <summary>
        /// Markable by default. Every subclass shown here also answers true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Ismarkable()
        {
            return true;
        }

        /// <summary>
        /// Candidate label positions for a mark of the given width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual MarkLocationTest[] GetAutoMarkLocations(double markwidth)
        {
            return default(MarkLocationTest[]);
        }

        /// <summary>
        /// Used only inside Part. Callers that omit count get 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector2d[] GetIntermediatePoints(Vector2d start, Vector2d end, int count = 8)
        {
            return default(Vector2d[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector2d DistancePointToLineSegment(Vector2d linep1, Vector2d linep2, Vector2d testpoint, out double distance, out double t, double mindistance)
        {
            distance = default(double);
            t = default(double);

            return default(Vector2d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetMarkLabel()
        {
            return default(string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePartBound()
        {
        }

        /// <summary>
        /// Two-vector form of calculateBound. It is not virtual, so WeldDrawingPart replaces only
        /// the three-argument overload below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PartBound calculateBound(Vector3d v1, Vector3d v2)
        {
            return default(PartBound);
        }

        /// <summary>
        /// origin, v1 and v2 define the plane the part is projected onto. PartBound's constructors
        /// take the same three values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual PartBound calculateBound(Vector3d origin, Vector3d v1, Vector3d v2)
        {
            return default(PartBound);
        }

        public Vector2d DrawingTranslete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Vector2d);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Takes the view's normal, right and up vectors and returns the same DrawingBound type
        /// that BoundConstraint stores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadDrawing.HiddenLines.DrawingBound CalculateBound3d(Vector3d normalvector, Vector3d rightvector, Vector3d upvector)
        {
            return default(CadDrawing.HiddenLines.DrawingBound);
        }

        /// <summary>
        /// Overridden by WeldDrawingPart.
        /// </summary>
        public virtual IDrawingPart Drawingpart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(IDrawingPart);
            }
        }

        public Color Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Color);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        private Color color;
        private PartResult hiddensurfresult;
        public PartResult HiddenSurfResult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(PartResult);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        private bool isshowmark;
        private bool isshowassembly;
        public bool IsShowMark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        private bool isshowpartname;
        public bool IsShowAssembly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool IsShowPartName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        private DrawingBase parentdrawing;
        public DrawingBase ParentDrawing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DrawingBase);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Backing field for DrawingEntity. That property has no setter, so only Part and its
        /// subclasses can replace the group.
        /// </summary>
        protected EntityGroup group;
        public EntityGroup DrawingEntity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(EntityGroup);
            }
        }

        protected bool isvisiblehiddenline;
        public bool IsShowHiddenLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        protected bool isvisibleselfhiddenline;
        public bool IsShowSelfHiddenLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefresDrawingScreen()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateEntityInner_optimizedeğil(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
        }

        /// <summary>
        /// Structure is the alias for EdgeResults.Edge, so this takes edge results, not structural
        /// elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LinedEntity createEntity(Structure[] edges, bool richline, LineType lintype, DxfLayer layer)
        {
            return default(LinedEntity);
        }

        public bool IsMarked;
        /// <summary>
        /// Subclasses add their entities to ents. createhiddenlineifavaible defaults to true, so
        /// hidden lines are requested unless a caller passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateEntityInner(List<Entity> ents, bool createhiddenlineifavaible = true)
        {
        }

        /// <summary>
        /// Public entry point for building entities. It is not virtual, so subclasses customise the
        /// build through CreateEntityInner instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateEntity()
        {
        }

        /// <summary>
        /// The element a mark refers to. WeldDrawingPart returns its parent weld here, so its marks
        /// attach to the weld rather than to the part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object GetMarkParentElement()
        {
            return default(object);
        }

        /// <summary>
        /// Selection members are implemented explicitly, so they are reachable only through an
        /// ISelectable reference. The signature allows null colors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ISelectable.SelectEntity(Color? color, Color? edgecolor, Mode mode)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ISelectable.DeSelectEntity()
        {
        }

        private bool isselected;
        bool ISelectable.Selected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        private bool ismanuelselected;
        bool ISelectable.IsManuelSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        object ISelectable.SelectedTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(object);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Part[] GetConnectedStElements()
        {
            return default(Part[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Part[] GetConnectedPart()
        {
            return default(Part[]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsConnected(Part partother)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsWelded(Part partother)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsBolted(Part partother)
        {
            return true;
        }
    }
}
