/*
 * Groups the deformed-shape editors. SetData passes the same frames array first to the curve
 * editor and then to the twist editor.
 */
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class FrameDeformationEditor : UserControl {
        public FrameDeformationEditor() {
            InitializeComponent();
        }

        public void SetData(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
            editor_curve.SetData(frames);
            editor_twist.SetData(frames);
        }
    }
}
