/*
 * Edits PartClipAngle parts, the type named by the EditorType attribute, by handing them to the
 * editor_angle child control. SetSource is the only entry point: it returns on null and otherwise
 * converts the objects to a PartClipAngle array in one pass.
 */
using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.VerticalPlates;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralClipAnglePartEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(PartClipAngle))]
    public partial class GeneralClipAnglePartEditor : UserControl, General.IEditorControl
    {
        public GeneralClipAnglePartEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;
            // An element of any other type makes Cast throw.
            editor_angle.SetData(objects.Cast<PartClipAngle>().ToArray());
        }

        public string Header => "";
    }
}
