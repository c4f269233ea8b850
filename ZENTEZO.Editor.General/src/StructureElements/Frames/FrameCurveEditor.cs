/*
 * Edits the arc direction of the selected frames through a combo box bound to Frame.ArcDir, filled
 * with every ArcDirection value. IsDisableArcDirection lets a parent lock the whole arc panel. A
 * flag marks the span in which SetData rebuilds the list and binding.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class FrameCurveEditor : UserControl {
        bool bm;
        /// <summary>
        /// True only while SetData is replacing the items and binding. This lets the selection
        /// handler below ignore changes made by the code and not by the user.
        /// </summary>
        bool ignoreevent;

        public FrameCurveEditor() {
            InitializeComponent();
        }
        /// <summary>
        /// The combo edits the direction the selected frames are bent in (none, vertical or
        /// horizontal).
        /// </summary>
        public void SetData(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
            ignoreevent = true;
            combo_arcdirection.ItemsSource = System.Enum.GetValues(typeof(ZENTEZO.FiniteElements.Groups.ArcDirection));
            // The list is filled before binding so that the bound ArcDir value can be matched to
            // an item. With PropertyChanged, a new choice is written to every frame at once.
            combo_arcdirection.SetBinding(ComboBox.SelectedItemProperty, new System.Windows.Data.Binding(nameof(ZENTEZO.Structures.Usermakros.MultiValueProperty.Value)) { Source = new ZENTEZO.Structures.Usermakros.MultiValueProperty(nameof(ZENTEZO.Structures.StructureElements.Frames.Frame.ArcDir), frames), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            ignoreevent = false;
        }
        /// <summary>
        /// True while the direction can't be chosen (its panel is disabled).
        /// </summary>
        public bool IsDisableArcDirection {
            // The property is the inverse of grid_arc.IsEnabled, so setting it to true disables
            // the panel.
            get => !grid_arc.IsEnabled;
            set => grid_arc.IsEnabled = !value;
        }

        private void F_ViewDesignParameterChanged(ZENTEZO.Structures.Usermakros.PropertyCahngedInfo o) {
        }

        private void combo_arccurve_SelectionChanged() {
            // Returns at once during SetData's rebinding.
            if (ignoreevent)
                return;
        }


        private void UserControl_Unloaded(object o,RoutedEventArgs s) {
        }
        private void arccurvetypecombo_SelectionChanged(object sender,RoutedEventArgs e) {

        }
    }
}
