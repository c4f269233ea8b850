using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts.Gussets;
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

        public void SetSource(params object[] objects)
        {
            // The brace plate of each selected connection, in selection order.
            var cons = objects.OfType<BraceConnectionTwoSide2>().ToArray();
            if (cons.Length > 0)
                plate_editor.SetData(cons.Select(o => o.BracePlate).ToArray());
        }

        /// <summary>
        /// Shares no key with the corner plate panel, which uses Header_BraceCornerGusset.
        /// </summary>
        public string Header => Properties.Resources.Header_Brace;
    }
}
