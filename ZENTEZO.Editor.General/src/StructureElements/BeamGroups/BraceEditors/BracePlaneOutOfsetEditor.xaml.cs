using System;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    public partial class BracePlaneOutOfsetEditor : UserControl
    {

        public BracePlaneOutOfsetEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads the alignment and the one-side-brace flag across all braces, then passes them in
        /// that order.
        /// </summary>
        /// <summary>
        /// Braces lie in their own plane: they have no alignment out of it, so the editor is
        /// hidden.
        /// </summary>
        public void SetData(BraceGroup[] braces)
        {
            Visibility = Visibility.Collapsed;
        }

        MultiValueProperty aling;

        /// <summary>
        /// The combo lists the alignments out of the plane and shows the one the objects share; the
        /// box edits their offset from the plane.
        /// </summary>
        public void SetData(MultiValueProperty propertyaling, MultiValueProperty propertyofset)
        {
            Visibility = Visibility.Visible;
            aling = null;
            combobox.ItemsSource = Enum.GetValues(typeof(PlaneAlingType));
            combobox.SelectedItem = propertyaling.IsMulti ? null : propertyaling.Values[0];
            textbox_ofset.DataContext = propertyofset;
            aling = propertyaling;
        }

        private void combobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (aling != null && combobox.SelectedItem != null)
                aling.Value = combobox.SelectedItem;
        }
    }
}
