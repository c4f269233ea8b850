using System.Runtime.CompilerServices;
using System.Windows.Input;
using Drawing;



namespace ZENTEZO.Graphics.Drawing.Entities
{
    /// <summary>
    /// The rest of Entity (008_Drawing/src/Entities/Entity.cs holds the fuller copy of the members
    /// both versions share): drag events, screen bounds and the vertex buffer read.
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
    }
}
