/*
 * Fills a frame end-release panel from a set of selected frames and switches between manual and
 * automatic release editors. setdata hands each release editor the frames' start or end release
 * objects, binds the automatic checkbox to the shared Enabled value of every frame's automatic
 * release, then calls CheckBox_CheckEvent so the visible groups match the checkbox. Clicking the
 * checkbox calls the same method, so both paths use one visibility rule.
 */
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
        /// Fills the panel from the selected frames. A null array leaves every control as it was.
        /// The release editors edit the frames' own releases; the automatic checkbox is hidden
        /// when the frames differ in it.
        /// </summary>
        public void setdata(Frame[] frames)
        {
            if (frames != null)
            {
                frameEndreleaseEditor1.EndReleases = frames.Select(i => i.Start_Release).ToArray();
                frameEndreleaseEditor2.EndReleases = frames.Select(i => i.End_Release).ToArray();

                var automatic = frames.Select(i => i.Automatic_Release).ToArray();
                // Each automatic release is split into its Start and End parts so the two
                // automatic editors edit the same objects the checkbox controls.
                frameEndreleaseEditor1auto.EndReleases = automatic.Select(i => i.Start).ToArray();
                frameEndreleaseEditor2auto.EndReleases = automatic.Select(i => i.End).ToArray();

                var enabled = new MultiValueProperty(nameof(FrameEndRelease_Automatic.Enabled), automatic);
                checkbox_opsiyon.DataContext = enabled;
                // With several frames where some have automatic release enabled and some not,
                // IsMulti is true and the checkbox is collapsed, so a mixed selection cannot be
                // toggled in one click.
                checkbox_opsiyon.Visibility = enabled.IsMulti ? Visibility.Collapsed : Visibility.Visible;
                // Runs after the DataContext is set so the groups follow the checkbox's state for
                // the new selection rather than the previous one.
                CheckBox_CheckEvent();
            }
        }

        private void checkbox_opsiyon_Click(object sender, RoutedEventArgs e)
        {
            CheckBox_CheckEvent();
        }

        private void CheckBox_CheckEvent()
        {
            // The comparison with true treats both unchecked and indeterminate (null) as manual,
            // so the manual groups show whenever the box is not plainly checked.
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
