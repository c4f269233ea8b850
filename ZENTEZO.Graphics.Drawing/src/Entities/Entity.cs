/*
 * Defines the abstract base class for drawing entities; PointEntity derives from it directly. It
 * holds per-entity display flags, nullable fill and edge colour tags, two object tags, and hooks
 * for mouse-click, drag and drag-end events. A concrete subclass must supply CreateVertexBuffer,
 * GetEdgeIndex and EntitType. The other virtual members have base versions that subclasses may
 * override, covering colour, buffers, ray intersection, hidden-line and wireframe drawing, copying
 * and DXF export. Rendering goes through OpenTK, the Gl4 Program type and WPFDraw. Picking uses
 * Ray and PickInfo, and export builds DXF model entities.
 */
using OpenTK.Graphics.OpenGL;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Color = System.Drawing.Color;
using WW.Cad.Model.Entities;
using WW.Cad.Model;
using ZENTEZO.Graphics.Drawing.Model;
using OpenTK.Mathematics;
using ZENTEZO.Graphics.Drawing.Entities.MeshEntities;
using ZENTEZO.Graphics.Drawing.Gl4;



namespace ZENTEZO.Graphics.Drawing.Entities
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show an Entity-typed property as an
    /// expandable node listing the entity's own public properties.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class Entity
    {
        public bool IsImmutableBuffer = false;
        public int BuferGroup = -1;
        /// <summary>
        /// The handler receives the entity that raised the click as well as the click arguments, so
        /// a single handler can be attached to many entities and still tell them apart.
        /// </summary>
        public delegate void MouseClickDelegate(Entity ent, ClickEventArgs e);
        private MouseClickDelegate entityMouseClick;
        public bool IsCreatableDxf = false;
        public bool AutoEdgeColor = true;
        /// <summary>
        /// As with the click delegate, the dragged entity is passed first, so one drag handler can
        /// serve several entities.
        /// </summary>
        public delegate void DraggingDelegate(Entity sender, DraggingEventArgs e);
        private DraggingDelegate draggingdelegate;
        /// <summary>
        /// The drag-end handler also receives the entity, paired with DraggingEndEventArgs.
        /// </summary>
        public delegate void DraggingEndDelegate(Entity sender, DraggingEndEventArgs e);
        private DraggingEndDelegate draggingenddelegate;
        /// <summary>
        /// Null means no fill colour tag is set. Because the field is nullable, "unset" is kept
        /// apart from every real Color, including Color.Empty.
        /// </summary>
        protected Nullable<Color> colortag = null;
        /// <summary>
        /// Edge counterpart of colortag, where null again means no edge colour tag is set.
        /// </summary>
        protected Nullable<Color> edgecolortag = null;
        SelectMode selectmode;
        public bool PickFirst = false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateScreenBounds(MatrixDG model, MatrixDG view, MatrixDG projection, RectangleF viewport)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetRichLine()
        {
        }
        public event MouseClickDelegate MouseClickEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RaiseMouseClickEvent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Draw3dText()
        {
        }
        /// <summary>
        /// This public entry point is not virtual. Subclasses change their DXF output by overriding
        /// CreateDxfObjectInner, whose scale parameter becomes 1 when omitted. Both base versions
        /// return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DxfEntity[] CreateDxfObject(DxfModel model,double scale)
        {
            return null; 
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual DxfEntity[] CreateDxfObjectInner(DxfModel model, double scale = 1)
        {
            return null;
        }
        /// <summary>
        /// The list is created empty with each Entity, so it is non-null after construction.
        /// Because it is a public field, a caller can still replace it.
        /// </summary>
        public List<EntityContainer> attechedcontainers = new List<EntityContainer>();
        /// <summary>
        /// Being abstract, every concrete subclass must build its own VertexFloatBuffer. Because
        /// the member is internal abstract, only types in this assembly can derive a concrete
        /// Entity.
        /// </summary>
        internal abstract VertexFloatBuffer CreateVertexBuffer();
        bool isshowtopsurface = true;
        bool isshottopedge = true;
        bool isdragable = true;
        public bool ShadeTwoSide = false;
        public bool PlaneClipEnable = true;
        bool isuseforzoomfit;
        bool enablealpha;
        /// <summary>
        /// triangledata is an out parameter, so each override must assign it on every return path.
        /// The base version sets it to null and returns a null distance. ofset is a nullable
        /// MatrixDG, so callers may pass null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Nullable<float> IsIntersecEntity(PickInfo info, out TriangleIntersectUvData triangledata, MatrixDG? ofset)
        {
            triangledata = null;
            return null;
        }
        public event DraggingDelegate EntityDragEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }
        public event DraggingEndDelegate DraggingEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
            }
        }
        /// <summary>
        /// Returns a bool to its internal caller; the base version returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool RaiseDragEvent(DragEventArgs args)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RaiseDraggingEnd(System.Windows.Input.MouseButtonEventArgs args)
        {
        }


        public SelectMode SelectMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
        }
        /// <summary>
        /// mode becomes SelectMode.Selected when omitted. Both colours are nullable, so a caller
        /// can pass null for either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Select(Color? color, Color? edgecolor, SelectMode mode = SelectMode.Selected)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void UpdateBufer(Entity ent)
        {
        }
        /// <summary>
        /// Overload that takes the WPFDraw drawer explicitly; the one below takes no drawer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateColorsBufer(WPFDraw wpf)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateColorsBufer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void UnSelect()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entity()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateBoundingSphere()
        {
        }

        /// <summary>
        /// Being protected internal virtual, this can be called from subclasses and from any code
        /// in this assembly, and overridden by subclasses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void setboundsphere() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ApplyTransform(MatrixG TransformMatrix)
        {
        }

        public bool IsShowTopEntity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AddEntities(Entity ent,bool copyprojectinfo)
        {
            
        }
        /// <summary>
        /// Protected and non-virtual, so subclasses can call this helper but cannot replace it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void copyentityprojectinfo(Entity ent)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RefreshProjectInfo()
        {
        }

        public bool IsShowTopEdge
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool IsDragable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void InvertTriangleCircle()
        { }

        public bool IsUseForZoomFit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CreateList(EntityContainer container)
        {
           
        }
        /// <summary>
        /// This is a virtual get-only auto-property, so its base backing field can only be set
        /// inside Entity's constructor. Subclasses override the getter to expose their own point
        /// array.
        /// </summary>
        public virtual Vector3f[] Points
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegenarateList()
        {
        }

        public int AlphaPriority = 0;
        protected bool p_enableshodaw = false;
        /// <summary>
        /// The Ray is passed by ref, so the argument must be an assignable variable, not a
        /// temporary value. The base version returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Nullable<float> IsIntersecBoundingSphere(ref Ray pickray)
        {
            return null;
        }
        /// <summary>
        /// Takes a Gl4 Program, named Displaylist here, which is the same parameter type that
        /// DrawWireframe uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DrawHiddenLine(Program Displaylist)
        {

        }
        public bool EnableAlpha
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void DrawWireframe(Program Displaylist)
        {
        }
        public bool EnableShadow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public bool UseShadowSphereCalculation = false;
        object tag1 = null;
        object tag2 = null;
        public bool Visible = true;
        public bool IsSelectable = true;
        public object Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public object Tag2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => null;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ClearBufer()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetColor(Color renk)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int[] GetTriangleIndex()
        {
            return null;
        }
        /// <summary>
        /// GetTriangleIndex above is virtual with a null base result, whereas GetEdgeIndex is
        /// abstract. Every concrete subclass must therefore provide edge indices, while triangle
        /// indices are optional.
        /// </summary>
        public abstract int[] GetEdgeIndex();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetEdgeBufer(int[] edgeindex)
        {

        }

        /// <summary>
        /// The base vertex and normal getters both return null. Callers working with entity types
        /// that do not override them must handle a null array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector3f[] GetVertexBufer()
        { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector3f[] GetNormalBufer()
        { return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetVertexBuffer(Vector3f[] vertexs)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetNormalBuffer(Vector3f[] normals)
        { }

        /// <summary>
        /// The base colour getters here and below return Color.Empty. This value differs from every
        /// named or ARGB colour, including transparent black, and callers can detect it with
        /// IsEmpty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Color GetColor()
        { return Color.Empty; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetEdgeColor(Color renk)
        {
        }
        /// <summary>
        /// Non-virtual, unlike GetColor, so subclasses cannot replace how the drawing colour is
        /// chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color GetDrawingColor()
        {
            return Color.Empty;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color GetEdgeDrawingColor()
        {
            return Color.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Color GetEdgeColor()
        {
            return Color.Empty;
        }
        /// <summary>
        /// Protected helpers that apply a colour to the fill buffer or to the edge-line buffer
        /// through a given WPFDraw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateObjeBuferColor(Color renk, WPFDraw wpfdraw)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void UpdateObjeBuferColorEdgeLine(Color renk, WPFDraw wpfdraw)
        {
        }

        /// <summary>
        /// Abstract, so each concrete subclass must report its own EntityType.
        /// </summary>
        public abstract EntityType EntitType
        {
            get;
        }
        /// <summary>
        /// The base version returns null, so a type that does not override it produces no copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Entity CreateCopyEntity()
        {
            return null;
        }
        EntityDrawingMode drawmode = EntityDrawingMode.Standart;
        public EntityDrawingMode DrawingMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        EntityProjectionMode projectionmode = EntityProjectionMode.Standart;
        public EntityProjectionMode ProjectionMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public PickMode PickMode = PickMode.NormalPick;
    }
}
