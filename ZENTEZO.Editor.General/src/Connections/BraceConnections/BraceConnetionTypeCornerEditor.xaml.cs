/*
 * Editor bound by EditorType to BraceCornerConnectionPlate. Its SetSource sends every selected
 * object to the corner brace size editor, and Header returns a fixed title.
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
    /// Interaction logic for BraceConnetionTypeCornerEditor.xaml
    /// </summary>
    [EditorType(typeof(BraceCornerConnectionPlate))]
    public partial class BraceConnectionCornerPlateEditor : UserControl,IEditorControl
    {
        public BraceConnectionCornerPlateEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// No filtering or casting happens here; the params array reaches editor_cornerbracesize
        /// unchanged, including when it is empty.
        /// </summary>
        public void SetSource(params object[] objects)
        {

            editor_cornerbracesize.SetSource(objects);   }

        public string Header => "تنظیمات صفحه اتصال بادبند گوشه ای";
    }
}
