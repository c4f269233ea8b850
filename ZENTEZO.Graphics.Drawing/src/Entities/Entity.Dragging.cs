using System.Runtime.CompilerServices;
using System.Windows.Input;
using Drawing;
using ZENTEZO.Graphics.Drawing.Gl4;



namespace ZENTEZO.Graphics.Drawing.Entities
{
    /// <summary>
    /// The members of this version's Entity (Entity.cs, a repeat left out of the build) that the
    /// fuller copy, Drawing/src/Entities/Entity.cs, lacks: drag events, screen bounds and the
    /// vertex buffer read; then the members the callers use that neither copy holds.
    /// </summary>
    public abstract partial class Entity
    {
        public delegate void DraggingDelegate(Entity sender, DragEventArgs e);
        private DraggingDelegate draggingdelegate;
        public delegate void DraggingEndDelegate(Entity sender, MouseButtonEventArgs e);
        private DraggingEndDelegate draggingenddelegate;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateScreenBounds(MatrixDG model, MatrixDG view, MatrixDG projection, RectangleF viewport)
        {
        }
        bool isdragable = true;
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool RaiseDragEvent(DragEventArgs args)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RaiseDraggingEnd(System.Windows.Input.MouseButtonEventArgs args)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void RefreshProjectInfo()
        {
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
        public virtual Vector3f[] GetVertexBufer()
        { return null; }

        // Members the callers use that neither copy holds.

        /// <summary>
        /// The container the entity's GPU slot is updated through: the first attached one.
        /// </summary>
        public EntityContainer AttechedContainer => attechedcontainers.Count > 0 ? attechedcontainers[0] : null;

        /// <summary>
        /// Vertex positions and normals of the entity.
        /// </summary>
        protected internal Vector3f[] Vertexs;
        protected internal Vector3f[] VertexNormal;

        internal Vector3f[] vertexs => Vertexs;
        internal Vector3f[] normals => VertexNormal;

        /// <summary>
        /// Layout of the entity's vertices in the GPU buffer: position and normal.
        /// </summary>
        internal VertexFormat format = VertexFormat.XYZ_NORMAL;

        /// <summary>
        /// The entity's triangles; entities without triangles have none.
        /// </summary>
        internal virtual TriangleData[] triangle_data => new TriangleData[0];

        /// <summary>
        /// Centre of the entity, the transparent draw group sorts by its depth.
        /// </summary>
        public Vector3f Center;

        /// <summary>
        /// The object the entity stands for, picking leads back to it.
        /// </summary>
        public object EntityTag { get => Tag; set => Tag = value; }
    }
}
