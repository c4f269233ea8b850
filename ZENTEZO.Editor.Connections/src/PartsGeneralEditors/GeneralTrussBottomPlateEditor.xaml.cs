/*
 * Edits TrussBottomPlate parts: SetSource forwards every TrussBottomPlate among its objects to
 * editor_size, and Header supplies the fixed caption.
 */
using System.Linq;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(TrussBottomPlate))]
    public partial class GeneralTrussBottomPlateEditor : UserControl, IEditorControl
    {
        public GeneralTrussBottomPlateEditor()
        {
            this.InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // OfType discards other part types and nulls, which leaves an empty array when none
            // match.
            this.editor_size.SetData(objects.OfType<TrussBottomPlate>().ToArray());
        }

        public string Header => "پلیت زیر خرپا";
    }
}
