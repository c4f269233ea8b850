using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class ColumnRestaraintEditor : UserControl {
        public ColumnRestaraintEditor() {
            InitializeComponent();
        }
        public void setdata(ZENTEZO.Structures.StructureElements.Frames.Column[] columns) {
        }
    }
}
