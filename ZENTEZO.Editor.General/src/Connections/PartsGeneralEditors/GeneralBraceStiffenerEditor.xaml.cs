/*
 * Wraps the editor_plate control for BracePlateStiffener parts, which the EditorType attribute
 * maps to this control. SetSource ignores a null argument and otherwise passes every object on as
 * a typed array.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralBraceStiffenerEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(BracePlateStiffener))]
    public partial class GeneralBraceStiffenerEditor : UserControl, IEditorControl
    {
        public GeneralBraceStiffenerEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            // Elements must be BracePlateStiffener instances, or Cast throws during ToArray.
            editor_plate.SetData(objects.Cast<BracePlateStiffener>().ToArray());
        }

        public string Header => "";
    }
}
