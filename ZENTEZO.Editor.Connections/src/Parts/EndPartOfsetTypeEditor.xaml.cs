/*
 * Edits one named enum-valued property across many connection parts through a single combo box.
 * The combo lists every EndPartOfsetMode value, and its selection is bound to a MultiValueProperty
 * built over all the parts.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for EndPartOfsetTypeEditor.xaml
    /// </summary>
    public partial class EndPartOfsetTypeEditor : UserControl
    {
        public EndPartOfsetTypeEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo edits the named offset mode (EndPartOfsetMode) of every given part.
        /// </summary>
        public void SetData(object[] paretobjects, string partofsetproperty)
        {
            // The items are the boxed enum values themselves, sorted by underlying value, so
            // SelectedItem can be matched directly against the property's value.
            combobox.ItemsSource = System.Enum.GetValues(typeof(ZENTEZO.Structures.Connections.ConnectionParts.EndPartOfsetMode));
            // Selector.SelectedItem binds two-way by default, so picking an entry writes it
            // through MultiValueProperty.Value to the named property of every part as soon as the
            // selection changes.
            combobox.SetBinding(ComboBox.SelectedItemProperty, new System.Windows.Data.Binding(nameof(ZENTEZO.Structures.Usermakros.MultiValueProperty.Value)) { Source = new ZENTEZO.Structures.Usermakros.MultiValueProperty(partofsetproperty, paretobjects), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
        }
    }
}
