using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class BucklingLengthEditor : UserControl {
        public BucklingLengthEditor() { InitializeComponent(); }
        /// <summary>
        /// The buckling length factors K about the major and minor axes, each bound across all
        /// frames' design parameters.
        /// </summary>
        public void setdata(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
            var parameters = frames.Select(p => p.DesignParemters).ToArray();
            textbox_k2.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty("BucklingFactor2", parameters) });
            textbox_k3.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty("BucklingFactor3", parameters) });
        }
    }
}
