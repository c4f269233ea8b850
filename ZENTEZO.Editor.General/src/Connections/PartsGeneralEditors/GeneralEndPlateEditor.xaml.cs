/*
 * Hosts the editor_size control for PartPlateFrameEndRectangle parts, the type set in the
 * EditorType attribute. SetSource drops a null argument and otherwise forwards the objects
 * unchanged.
 */
using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralEndPlateEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(PartPlateFrameEndRectangle))]
    public partial class GeneralEndPlateEditor : System.Windows.Controls.UserControl, General.IEditorControl
    {
        public GeneralEndPlateEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;
            // No cast happens here: the raw object array goes straight to editor_size, which then
            // receives whatever types were passed in.
            editor_size.SetData(objects);
        }

        public string Header => "";
    }
}
