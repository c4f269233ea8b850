using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;

namespace ZENTEZO.Editor.StructureElements
{
    /// <summary>
    /// Interaction logic for FrameOfsetEditor.xaml
    /// </summary>
    public partial class FrameOfsetEditor : UserControl
    {
        public FrameOfsetEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each sub-editor receives the frames one at a time, in array order, and the last call
        /// uses the final frame. A null array throws, and an empty one makes no calls.
        /// </summary>
        public void setdata(Frame[] frames,MultiValueProperty section)
        {
            foreach (var frame in frames)
            {
                globalofseteditor.setdata(frame);
                lokalofseteditor.setdata(frame,section);
                lokalucofseteditor.setdata(frame, section);
            }
        }
    }
}
