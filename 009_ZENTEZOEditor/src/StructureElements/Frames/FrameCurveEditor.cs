using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class FrameCurveEditor : UserControl {
        bool bm;
        /// <summary>
        /// While true, combo_arccurve_SelectionChanged returns without acting on the selection
        /// change.
        /// </summary>
        bool ignoreevent;

        public FrameCurveEditor() {
            InitializeComponent();
        }
        public void SetData(ZENTEZO.Structures.StructureElements.Frames.Frame[] frames) {
        }
        public bool IsDisableArcDirection {
            get => true;
            set {
            }
        }

        private void F_ViewDesignParameterChanged(ZENTEZO.Structures.Usermakros.PropertyCahngedInfo o) {
        }

        private void combo_arccurve_SelectionChanged() {
            if (ignoreevent)
                return;
        }


        private void UserControl_Unloaded(object o,RoutedEventArgs s) {
        }
        private void arccurvetypecombo_SelectionChanged(object sender,RoutedEventArgs e) {

        }
    }
}
