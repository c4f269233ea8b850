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
    /// BraceConnectionTwoSide2Editor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(BraceConnectionTwoSide2))]
    public partial class BraceConnectionTwoSide2Editor : UserControl, IEditorControl
    {
        public BraceConnectionTwoSide2Editor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores its arguments; the two-side gusset editor gets no source from this class.
        /// </summary>
        public void SetSource(params object[] objects)
        {
        }

        /// <summary>
        /// Shares no key with the corner plate panel, which uses Header_BraceCornerGusset.
        /// </summary>
        public string Header => Properties.Resources.Header_Brace;
    }
}
