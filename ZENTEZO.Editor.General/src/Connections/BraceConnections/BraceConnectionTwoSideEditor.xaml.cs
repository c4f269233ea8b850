/*
 * Editor bound by EditorType to BraceConnectionTwoSide. SetSource forwards every selected object
 * unchanged to the nested plate editor, and Header returns a fixed title.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Brace;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BraceConnections
{
    /// <summary>
    /// Interaction logic for BraceConnectionTwoSideEditor.xaml
    /// </summary>
    [EditorType(typeof(BraceConnectionTwoSide))]
    public partial class BraceConnectionTwoSideEditor : UserControl,IEditorControl
    {
        public BraceConnectionTwoSideEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No filtering happens here. The params array, even an empty one, is handed to
        /// plate_editor as it is.
        /// </summary>
        public void SetSource(params object[] objects)
        { plate_editor.SetSource(objects);
        }

        public string Header => "تنظیمات صفحه اتصال بادبند دوطرفه";

    }
}
