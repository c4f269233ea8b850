/*
 * Edits the size of bottom triangle gussets by passing every PartGussetTriangleBottom given to
 * SetSource into editor_size, whose SetData takes triangle gussets and bottom gussets as two
 * separate arrays.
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
    [EditorType(typeof(PartGussetTriangleBottom))]
    public partial class GeneralGussetTriangleBottomPlateEditor : UserControl, IEditorControl
    {
        public GeneralGussetTriangleBottomPlateEditor()
        {
            this.InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // The triangle slot receives an empty array rather than null; the triangle gusset
            // editor fills the two slots the other way round.
            editor_size.SetData(new PartGussetTriangle[0], objects.OfType<PartGussetTriangleBottom>().ToArray());
        }

        public string Header => "شکم برش سقف سه‌گوش";
    }
}
