/*
 * A control for Eurocode 3 frame parameters. Its setdata accepts the frames and changes nothing.
 */
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class FrameEc3Parameter : UserControl {
        public FrameEc3Parameter() {
            InitializeComponent();
        }
        public void setdata(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
        }
    }
}
