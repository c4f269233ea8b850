/*
 * A control for frame twist. Its SetData accepts the selected frames and leaves the control
 * unchanged.
 */
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class FrameTwistEditor : UserControl {
        public FrameTwistEditor() {
            InitializeComponent();
        }

        public void SetData(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
        }
    }
}
