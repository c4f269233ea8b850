/*
 * Binds three check boxes to the automatic unbraced-length flags of the AISC 360-16 settings on
 * each selected frame. The flags cover the two bending axes and lateral-torsional buckling. Each
 * box is bound with PropertyChanged, so a toggle is written back straight away.
 */
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class FrameAiscParameter : UserControl {
        public FrameAiscParameter() {
            InitializeComponent();
        }
        public void setdata(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
            // The sources are the AISC360_16 objects nested in each frame's design parameters, not
            // the parameters themselves. The same holds for the two bindings below.
            checkbox_autolb2.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty("AutomaticL_b2", frames.Select(p => p.DesignParemters.AISC360_16).ToArray()), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            checkbox_autolb3.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty("AutomaticL_b3", frames.Select(p => p.DesignParemters.AISC360_16).ToArray()), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            checkbox_autoltb.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty("AutomaticL_tb", frames.Select(p => p.DesignParemters.AISC360_16).ToArray()), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
        }
    }
}
