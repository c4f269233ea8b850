// Small stand-in for the DevExpress WPF tree view (DevExpress.Xpf.Grid), written for this
// program: a WPF TreeView that accepts drops when AllowDragDrop is set and then raises
// DragRecordOver while something is dragged over it.
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.Grid
{
    public class TreeViewControl : TreeView
    {
        public static readonly DependencyProperty AllowDragDropProperty =
            DependencyProperty.Register(nameof(AllowDragDrop), typeof(bool), typeof(TreeViewControl),
                new FrameworkPropertyMetadata(false, (d, e) => ((TreeViewControl)d).AllowDrop = (bool)e.NewValue));

        public bool AllowDragDrop
        {
            get => (bool)GetValue(AllowDragDropProperty);
            set => SetValue(AllowDragDropProperty, value);
        }

        public event DragRecordOverEventHandler DragRecordOver;

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (AllowDragDrop)
                DragRecordOver?.Invoke(this, new DragRecordOverEventArgs());
        }
    }
}
