/*
 * Registered through EditorType as the editor for CadObjeBase objects. It returns a null Header,
 * and SetSource receives the objects without changing the control.
 */
using ZENTEZO.Editor.General;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.GeneralCadObjects {
    [EditorType(typeof(CadObjeBase))]
    public partial class GeneralCadObjectEditör : UserControl,IEditorControl {
        public GeneralCadObjectEditör() {
            InitializeComponent();
        }
        CadObjeBase[] cadobjects;
        public string Header => null;
        public void SetSource(params object[] objects) {
        }        
    }
}
