using CadDrawing.CadEntities;
using CadDrawing.CadEntities.Markers;
using CadDrawing.DrawingParts;
using ZENTEZO.Editor.General;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.CadEditors
{
    [EditorType(typeof(PartMarker))]
    /// <summary>
    /// Interaction logic for MarkEditor.xaml
    /// </summary>
    public partial class MarkEditör : UserControl, IEditorControl
    {
        public MarkEditör()
        {
            InitializeComponent();
        }
        public string Header => "Poz Numarası";

        /// <summary>
        /// Only MarkBase objects in the selection reach the position-mark settings panel. All other
        /// objects are dropped.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            editör_poz.setdata(objects.OfType<MarkBase>().ToArray());

        }
    }
    public partial class MarkSetting : UserControl
    {
        /// <summary>
        /// Holds the tag entries for the target tree, which accepts dragged records.
        /// </summary>
        private List<marktaginfo> target;
        public MarkSetting()
        {
            InitializeComponent();
        }
        public void setdata(MarkBase[] marks)
        {
            // The target tree lists what the marks show, in order (as the first mark shows it);
            // the source tree the other kinds of information they can show.
            this.marks = marks;
            var shown = marks.Length == 0 ? new List<MarkInfoType>() : marks[0].MarkTypes;
            target = shown.Select(t => new marktaginfo(t)).ToList();
            treeviewtarget.ItemsSource = target;
            treeviewsource.ItemsSource = marks.Length == 0 ? new List<marktaginfo>()
                : marks[0].GetAvaibleTypes().Except(shown).Select(t => new marktaginfo(t)).ToList();
        }
        private MarkBase[] marks = new MarkBase[0];
        private void MarkSetting_Loaded(object o, RoutedEventArgs s)
        {
            treeviewtarget.Drop -= Records_Dropped;
            treeviewtarget.Drop += Records_Dropped;
            treeviewsource.Drop -= Records_Dropped;
            treeviewsource.Drop += Records_Dropped;
        }

        /// <summary>
        /// After a record moved between the trees, every mark shows the target's list and its
        /// label is made again.
        /// </summary>
        private void Records_Dropped(object o, DragEventArgs s)
        {
            foreach (var mark in marks)
            {
                mark.MarkTypes = target.Select(t => t.MarkType).ToList();
                mark.Create();
            }
            marks.FirstOrDefault()?.ParentDrawing?.UpdateDrawingEntityies();
        }

        private void treeviewtarget_DragRecordOver(object o, DevExpress.Xpf.Core.DragRecordOverEventArgs s)
        {
            // Only the mark information records are taken.
            s.Effects = treeviewsource.SelectedItem is marktaginfo || treeviewtarget.SelectedItem is marktaginfo ? DragDropEffects.Move : DragDropEffects.None;
            s.Handled = true;
        }
    }
    public class marktaginfo
    {
        private MarkInfoType ma;

        /// <summary>
        /// The mark info type given here is kept in ma.
        /// </summary>
        public marktaginfo(MarkInfoType type)
        {
            this.ma = type;
        }
        public MarkInfoType MarkType
        {
            get => ma;
            set => ma = value;
        }
        public string Name
        {
            get
            {
                return ma.ToString();
            }
        }
        public override string ToString()
        {
            return Name;
        }
    }
}
