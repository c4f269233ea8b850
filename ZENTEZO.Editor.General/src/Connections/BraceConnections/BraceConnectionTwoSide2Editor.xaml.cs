/*
 * Editor bound by EditorType to BraceConnectionTwoSide2. SetSource passes the whole selection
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
    /// Interaction logic for BraceConnectionTwoSide2Editor.xaml
    /// </summary>
    [EditorType(typeof(BraceConnectionTwoSide2))]
    public partial class BraceConnectionTwoSide2Editor : UserControl,IEditorControl
    {
        public BraceConnectionTwoSide2Editor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The params array goes through as it is, so the plate editor sees exactly the objects the
        /// caller supplied.
        /// </summary>
        public void SetSource(params object[] objects)
        {

            plate_editor.SetSource(objects);
        }

        public string Header => "تنظیمات صفحه اتصال دوطرفه نوع 2";
    }
}
