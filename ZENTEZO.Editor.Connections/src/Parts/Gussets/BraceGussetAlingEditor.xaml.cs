/*
 * Lets a selection of brace gussets edit one shared dock side through a combo box. SetData fills
 * the combo with every BracePlanePosition value and binds its selected item to a
 * MultiValueProperty that wraps OutOfPlaneDock over all the given plates.
 */
using System.Windows;
using System.Windows.Controls;
using DLG = ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using SectionDesigner;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for BraceGussetAlingEditor.xaml
    /// </summary>
    public partial class BraceGussetAlingEditor : UserControl
    {
        public BraceGussetAlingEditor()
        {
            InitializeComponent();

          
        }
        public void SetData(ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets.BraceGusset[] bracegussetplates)
        {
            // The combo edits the side of the brace plane every gusset is docked to.
            combo_selector.ItemsSource = System.Enum.GetValues(typeof(BracePlanePosition));
            // PropertyChanged pushes a pick into the wrapper as soon as the selection changes, not
            // on focus loss; each SetData call builds a new wrapper and replaces the earlier
            // binding.
            combo_selector.SetBinding(ComboBox.SelectedItemProperty, new System.Windows.Data.Binding(nameof(DLG.MultiValueProperty.Value)) { Source = new DLG.MultiValueProperty(nameof(BraceGusset.OutOfPlaneDock), bracegussetplates), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
        }
    }
}
