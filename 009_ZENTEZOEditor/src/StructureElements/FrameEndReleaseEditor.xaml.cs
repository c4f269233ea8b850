using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;

namespace ZENTEZO.Editor.StructureElements
{
    /// <summary>
    /// Interaction logic for FrameEndReleaseEditor.xaml
    /// </summary>
    public partial class FrameEndReleaseEditor : UserControl
    {
        public FrameEndReleaseEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the panel from the selected frames. A null array leaves every control as it was. A
        /// group is collapsed when the frames differ in that value, so only a value shared by all
        /// frames is shown.
        /// </summary>
        public void setdata(Frame[] frames)
        {
            if (frames != null)
            {
                MultiValueProperty startrelease = new MultiValueProperty(frames.Select(i => i.Start_Release));
                MultiValueProperty endreleas = new MultiValueProperty(frames.Select(i => i.End_Release));
                MultiValueProperty automatic = new MultiValueProperty(frames.Select(i => i.Automatic_Release));

                // When start releases differ, only the group is hidden; the editor keeps whatever
                // Source an earlier call gave it.
                if (startrelease.IsMulti)
                    group_start.Visibility = Visibility.Collapsed;
                else
                {
                    frameEndreleaseEditor1.Source = ((FrameEndReleaseProperty)startrelease.Value).Clone();
                    group_start.Visibility = Visibility.Visible;
                }

                if (endreleas.IsMulti)
                    group_end.Visibility = Visibility.Collapsed;
                else
                {
                    frameEndreleaseEditor2.Source = ((FrameEndReleaseProperty)endreleas.Value).Clone();
                    group_end.Visibility = Visibility.Visible;
                }

                // When the frames differ in their automatic setting, the checkbox is hidden and
                // the automatic editors keep their earlier sources.
                if (automatic.IsMulti)
                    checkbox_opsiyon.Visibility = Visibility.Collapsed;
                else
                {
                    FrameEndRelease_Automatic val = (FrameEndRelease_Automatic)automatic.Value;
                    checkbox_opsiyon.IsChecked = val.Enabled;
                    // The automatic editors get the shared object's Start and End directly, not
                    // Clone() results as the manual editors do.
                    frameEndreleaseEditor1auto.Source = val.Start;
                    frameEndreleaseEditor2auto.Source = val.End;


                    checkbox_opsiyon.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Manual and automatic groups are shown in turn: checking hides both manual groups and
        /// shows both automatic ones, and unchecking does the reverse.
        /// </summary>
        private void CheckBox_CheckEvent()
        {
            if (checkbox_opsiyon.IsChecked == true)
            {
                group_end.Visibility = Visibility.Collapsed;
                group_start.Visibility = Visibility.Collapsed;
                group_start_automatic.Visibility = Visibility.Visible;
                group_end_automatic.Visibility = Visibility.Visible;
            }
            else
            {
                group_end.Visibility = Visibility.Visible;
                group_start.Visibility = Visibility.Visible;
                group_start_automatic.Visibility = Visibility.Collapsed;
                group_end_automatic.Visibility = Visibility.Collapsed;
            }
        }
    }
}
