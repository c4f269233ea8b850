// Small stand-in for the DevExpress WPF core (DevExpress.Xpf.Core), written for this program:
// its themed windows are plain WPF windows, and the drag-over event data of its tree view.
using System;
using System.Windows;

namespace DevExpress.Xpf.Core
{
    public class ThemedWindow : Window
    {
    }

    public class DXWindow : Window
    {
    }

    public delegate void DragRecordOverEventHandler(object sender, DragRecordOverEventArgs e);

    /// <summary>Raised while records are dragged over a tree view.</summary>
    public class DragRecordOverEventArgs : EventArgs
    {
        /// <summary>What the drop will do; None refuses it.</summary>
        public DragDropEffects Effects { get; set; }
        public bool Handled { get; set; }
    }
}
