/*
 * Edits ShearPlateAsık parts: SetSource passes each such object it is given to editor_size, and
 * Header returns a fixed caption.
 */
using System.Linq;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(ShearPlateAsık))]
    public partial class GeneralPurlinShearPlateEditor : UserControl, IEditorControl
    {
        public GeneralPurlinShearPlateEditor()
        {
            this.InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // OfType keeps only ShearPlateAsık items, so an unrelated selection gives editor_size
            // an empty array.
            editor_size.SetData(objects.OfType<ShearPlateAsık>().ToArray());
        }

        public string Header => "پیچ اتصال خرپشته";
    }
}
