// Small stand-in for the DevExpress WPF tree view (DevExpress.Xpf.Grid), written for this
// program: a WPF TreeView that, when AllowDragDrop is set, drags its selected record, raises
// DragRecordOver while a record is dragged over it, and moves a dropped record from the other
// tree's item list into its own.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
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

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (AllowDragDrop && e.LeftButton == MouseButtonState.Pressed && SelectedItem != null)
                DragDrop.DoDragDrop(this, new DataObject(typeof(TreeViewControl), this), DragDropEffects.Move);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (!AllowDragDrop)
                return;
            var args = new DragRecordOverEventArgs { Effects = DragDropEffects.Move };
            DragRecordOver?.Invoke(this, args);
            e.Effects = args.Effects;
            e.Handled = true;
        }

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);
            var source = e.Data.GetData(typeof(TreeViewControl)) as TreeViewControl;
            if (!AllowDragDrop || source == null || source == this || e.Effects == DragDropEffects.None
                || !(source.ItemsSource is IList from) || !(ItemsSource is IList to))
                return;
            var record = source.SelectedItem;
            from.Remove(record);
            to.Add(record);
            source.Items.Refresh();
            Items.Refresh();
        }
    }
}
