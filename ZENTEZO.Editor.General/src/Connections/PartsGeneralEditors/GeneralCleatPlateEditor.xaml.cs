/*
 * Routes a selection of Cleat parts to the editor_plate control. The EditorType attribute binds
 * this control to Cleat, and a null source leaves the editor unchanged.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralCleatPlateEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(Cleat))]
    public partial class GeneralCleatPlateEditor : UserControl, General.IEditorControl
    {
        public GeneralCleatPlateEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            // The cast array keeps the caller's order and count, including any null elements.
            editor_plate.SetData(objects.Cast<Cleat>().ToArray());
        }

        public string Header => "";
    }
}
