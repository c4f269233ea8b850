/*
 * Edits the size of triangle gussets: SetSource passes every PartGussetTriangle it receives to
 * editor_size, which takes triangle gussets and bottom gussets as two separate arrays.
 */
using System.Linq;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(PartGussetTriangle))]
    public partial class GeneralGussetTrianglePlateEditor : UserControl, IEditorControl
    {
        public GeneralGussetTrianglePlateEditor()
        {
            this.InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // This mirrors the bottom gusset editor: the bottom slot is an empty array, so
            // editor_size gets no PartGussetTriangleBottom items from this control.
            editor_size.SetData(objects.OfType<PartGussetTriangle>().ToArray(), new PartGussetTriangleBottom[0]);
        }

        public string Header => "شکم برش سقف سه‌گوش";
    }
}
