/*
 * A control for frame curve points. Its SetData accepts the selected frames and leaves the control
 * unchanged.
 */
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class CurvePointEditor : UserControl {
        public CurvePointEditor() {
            InitializeComponent();
        }

        public void SetData(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
        }
    }
}
