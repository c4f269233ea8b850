using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Geometries;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// TrussColumnTopConnectionEditor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(TrussColumnTopConnection))]
    public partial class TrussColumnTopConnectionEditor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ignores its arguments, so nothing here feeds the plate, gusset or bolt editors declared
        /// in the XAML.
        /// </summary>
        public void SetSource(params object[] objects)
        {

        }

        /// <summary>
        /// Uses its own title key, apart from the Header_Truss key shared by the plain truss
        /// panels.
        /// </summary>
        public string Header => Properties.Resources.Header_Truss_ColumnTop;
    }
}
