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

        }
        private void MarkSetting_Loaded(object o, RoutedEventArgs s)
        {

        }

        private void treeviewtarget_DragRecordOver(object o, DevExpress.Xpf.Core.DragRecordOverEventArgs s)
        {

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
            get => default;
            set
            {
            }
        }
        public string Name
        {
            get
            {
                return null;
            }
        }
        public override string ToString()
        {
            return default;
        }
    }
}
