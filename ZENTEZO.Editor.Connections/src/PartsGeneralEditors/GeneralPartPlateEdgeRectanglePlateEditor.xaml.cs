/*
 * Edits the size of rectangular edge plates by handing every PartPlatePlateEdgeRectanglePlate
 * among the objects passed to SetSource to editor_size, while Header supplies a fixed Persian
 * caption.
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
    [EditorType(typeof(PartPlatePlateEdgeRectanglePlate))]
    public partial class GeneralPartPlateEdgeRectanglePlateEditor : UserControl, IEditorControl
    {
        public GeneralPartPlateEdgeRectanglePlateEditor()
        {
            this.InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // Filtering with OfType ignores other selected parts and nulls, and when none match,
            // editor_size gets an empty array.
            editor_size.SetData(objects.OfType<PartPlatePlateEdgeRectanglePlate>().ToArray());
        }

        public string Header => 
            "پلیت حاشیه‌ای مستطیلی";
    }
}
