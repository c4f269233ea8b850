using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class BucklingLengthEditor : UserControl {
        public BucklingLengthEditor() { InitializeComponent(); }
        public void setdata(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
        }
    }
}
