/*
 * Edits one or more BeamBasePlate objects. SetSource casts the incoming objects and hands the
 * whole array to the editor_plate child control, which does the actual editing. The EditorType
 * attribute ties this control to BeamBasePlate, and the Header is empty.
 */
using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.BasePlates;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Structures;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.VisualStyles;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralBeamBasePlateEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(BeamBasePlate))]
    public partial class GeneralBeamBasePlateEditor : UserControl, IEditorControl
    {
        public GeneralBeamBasePlateEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            // Every element must be a BeamBasePlate, or Cast throws InvalidCastException while
            // ToArray runs.
            editor_plate.SetData(objects.Cast<BeamBasePlate>().ToArray());
        }

        public string Header => "";
    }
}
