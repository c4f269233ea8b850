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
            // Binds the selected brace type to BraceType on every frame's DesignParemters at once.
            // PropertyChanged pushes each pick to the model immediately rather than on focus loss.
            combobox_tipler.SetBinding(Selector.SelectedItemProperty, new MultiValueProperty(frames.Select(p => p.DesignParemters).ToArray(), "BraceType") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
        }
    }
}
