using System.Windows;
using System.Windows.Input;

namespace Drawing.Entities
{
    public enum DragMode { Default, Selected }

    /// <summary>
    /// Implementers receive WPF drag events and finish on the mouse button release (its event
    /// arguments, a MouseButtonEventArgs, taken as EventArgs so that the implementers load where
    /// WPF is absent).
    /// </summary>
    public interface IDragableObject
    {
        void DraggingEnd(object Sender, System.EventArgs e);

        void EntityDragEvent(object Sender, DragEventArgs e);
    }
}
