using System.Windows;
using System.Windows.Input;

namespace Drawing.Entities
{
    public enum DragMode { Default, Selected }

    /// <summary>
    /// Implementers receive WPF drag events and finish on the mouse button release.
    /// </summary>
    public interface IDragableObject
    {
        void DraggingEnd(object Sender, MouseButtonEventArgs e);

        void EntityDragEvent(object Sender, DragEventArgs e);
    }
}
