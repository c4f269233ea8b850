/*
 * Shows every FrameRotateDock value as a list row, each drawn with the current section, and marks
 * the dock that the edited objects share. Picking a row writes that dock to all the objects. The
 * section property is kept as the control's DataContext and the dock property as the list box's
 * Tag. Both setters rebuild the rows from the current section, so when the section is given it has
 * to be assigned before the dock.
 */
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// One row of the dock list. Image draws Section centred at a fixed 25 by 25, rotated by Dock,
    /// and is null when there is no section.
    /// </summary>
    public class RotateData
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public SectionDesigner.GeometricSection Section { get; set; }
        public CoreApi.Alingment.FrameRotateDock Dock { get; set; }
        public ImageSource Image { get { return Section?.GetSectionImageDock(25, 25, CoreApi.Alingment.FrameVerticalDock.Center, CoreApi.Alingment.FrameHorizontalDock.Center, Dock); } }



    }
    /// <summary>
    /// Interaction logic for SectionRotateEditor.xaml
    /// </summary>
    public partial class SectionRotateEditor : UserControl
    {

        public SectionRotateEditor()
        {
            this.InitializeComponent();


        }


        /// <summary>
        /// Section is assigned before RotateDock, so the dock list is drawn with the section.
        /// </summary>
        public void SetData(MultiValueProperty section, MultiValueProperty rotatedock)
        {
            Section = section;
            RotateDock = rotatedock;
        }

        public void SetData(MultiValueProperty rotatedock)
        {
            RotateDock = rotatedock;
        }

        private SectionDesigner.GeometricSection getcurrentsection()
        {
            return Section?.GetValue<SectionDesigner.GeometricSection>();
        }


        public MultiValueProperty Section
        {
            set
            {
                userControl.DataContext = value;
                handlechnages();
            }
            get
            {
                return userControl.DataContext as MultiValueProperty;
            }
        }

        public MultiValueProperty RotateDock
        {
            set
            {
                // The Tag is cleared before the items are rebuilt and the selection is moved.
                // Selection changes fired meanwhile then find RotateDock null, so
                // listbox_SelectionChanged writes nothing back to the objects.
                listbox.Tag = null;
                handlechnages();
                // When the objects hold different docks (IsMulti), no row is selected. Otherwise
                // the row whose Dock equals the shared value is selected.
                listbox.SelectedItem = value.IsMulti ? null : listbox.Items.Cast<RotateData>().FirstOrDefault(d => d.Dock == value.GetValue<CoreApi.Alingment.FrameRotateDock>());
                listbox.Tag = value;
            }
            get
            {
                return listbox.Tag as MultiValueProperty;
            }
        }

        /// <summary>
        /// Writes the chosen dock to every object.
        /// </summary>
        private void listbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (RotateDock != null && listbox.SelectedItem is RotateData data)
                RotateDock.Value = data.Dock;
        }

        /// <summary>
        /// One row per dock, each drawn with the current section.
        /// </summary>
        private void handlechnages()
        {
            var section = getcurrentsection();
            // New rows are built on every Section or RotateDock assignment. SetData with only a
            // dock draws them with whatever section was set before, or with null images if none
            // was.
            listbox.ItemsSource = Enum.GetValues(typeof(CoreApi.Alingment.FrameRotateDock)).Cast<CoreApi.Alingment.FrameRotateDock>()
                .Select(d => new RotateData { Dock = d, Section = section, Width = 25, Height = 25 }).ToArray();
        }

    }
}
