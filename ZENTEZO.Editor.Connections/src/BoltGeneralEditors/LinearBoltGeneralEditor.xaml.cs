/*
 * Binds the general bolt panel to the BoltLinear items of a selection, passing the whole array to
 * three check boxes, two pattern editors, the deleted-bolt editor and the bolt property editor.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BoltGeneralEditors
{
    /// <summary>
    /// Interaction logic for LinearBoltGeneralEditor.xaml
    /// </summary>
    [EditorType(typeof(BoltLinear))]
    public partial class LinearBoltGeneralEditor : UserControl, IEditorControl
    {
        public LinearBoltGeneralEditor()
        {
            this.InitializeComponent();
        }

        public string Header => ConnectionEditorConstant.Bolt_Header;

        /// <summary>
        /// Shows the selected linear bolt groups: their layout options, the pattern in both
        /// directions, the deleted bolts and the bolt itself.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var bolts = objects.OfType<BoltLinear>().ToArray();
            // With no BoltLinear selected, the method returns before any binding or editor
            // changes, so the panel keeps its previous state.
            if (bolts.Length == 0)
                return;
            // Each check box gets one binding built from a bool property over all selected bolts.
            checkbox_roundlength.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BoltLinear, bool>(bolts, b => b.IsRoundBoltDistance).ToBinding());
            checkbox_isconstraint.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BoltLinear, bool>(bolts, b => b.IsConstraintAvaible).ToBinding());
            checkbox_autogauge.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BoltLinear, bool>(bolts, b => b.IsAutoGaugedistance).ToBinding());
            // Both pattern editors are initialised with the same array.
            editor_pattern1.Init(bolts);
            editor_pattern2.Init(bolts);
            // The deleted-bolt editor takes the whole array as its DataContext rather than a
            // single bolt.
            editor_delete.DataContext = bolts;
            editor_boltproperty.SetData(bolts);
        }
    }
}
