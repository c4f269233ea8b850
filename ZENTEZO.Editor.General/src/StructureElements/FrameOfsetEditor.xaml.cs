/*
 * Passes one frame selection to three offset sub-editors; only the local offset editor also gets
 * the section value. Frames are forwarded without a null check.
 */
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
        /// Each sub-editor receives all the frames.
        /// </summary>
        public void setdata(Frame[] frames,MultiValueProperty section)
        {
            globalofseteditor.FramesValue = frames;
            lokalofseteditor.setdata(frames,section);
            lokalucofseteditor.FramesValue = frames;
        }
    }
}
