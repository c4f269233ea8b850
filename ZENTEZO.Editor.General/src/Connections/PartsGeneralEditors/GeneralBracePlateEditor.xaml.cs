/*
 * Lets the user edit a selection of BraceGusset parts by forwarding them to the editor_gussetplate
 * control. The EditorType attribute links the control to BraceGusset, and Header stays empty.
 */
using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Editor.Operation;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralBracePlateEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(BraceGusset))]
    public partial class GeneralBracePlateEditor : UserControl, General.IEditorControl
    {
        public GeneralBracePlateEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            // All selected gussets go in as one array, so the child editor sees the whole
            // multi-selection together. An element that is not a BraceGusset makes Cast throw.
            editor_gussetplate.SetData(objects.Cast<BraceGusset>().ToArray());
        }
        public string Header => "";
    }
}
