/*
 * Binds a combo box to the cross-brace type of the selected frames' design parameters. The list is
 * every CrossBraceType value, and it is filled before the binding is made so that the bound value
 * can be matched to one of its items.
 */
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class BraceTypeSelector : UserControl {
        public BraceTypeSelector() {
            InitializeComponent();
        }
        public void SetData(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
            combobox_tipler.ItemsSource = System.Enum.GetValues(typeof(ZENTEZO.Structures.StructureElements.Frames.CrossBraceType));
            // The binding goes to the BraceType property across all the frames' DesignParemters
            // objects. With PropertyChanged, a new choice is written back as soon as it is
            // selected.
            combobox_tipler.SetBinding(Selector.SelectedItemProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty("BraceType", frames.Select(p => p.DesignParemters).ToArray()) { UserdefaultValue = true }, UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
        }
    }
}
