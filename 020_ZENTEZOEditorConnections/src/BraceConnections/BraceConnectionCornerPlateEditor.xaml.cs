using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Editor.Connections.Converters;
using ZENTEZO.Geometries;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Brace;

namespace ZENTEZO.Editor.Connections.BraceConnections
{
    /// <summary>
    /// BraceConnectionCornerPlateEditor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(BraceCornerConnectionPlate))]
    public partial class BraceConnectionCornerPlateEditor : UserControl, IEditorControl
    {
        public BraceConnectionCornerPlateEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores its arguments; the corner gusset editor in the XAML gets no source from this
        /// class.
        /// </summary>
        public void SetSource(params object[] objects)
        {
        }

        /// <summary>
        /// The title key Header_BraceCornerGusset is separate from Header_Brace, which the two-side
        /// brace panel uses.
        /// </summary>
        public string Header => Properties.Resources.Header_BraceCornerGusset;
    }
}
