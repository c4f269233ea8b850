/*
 * Editor panel registered for TrussConnection under the Truss header.
 */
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
    /// TrussConnectionEditor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(TrussConnection))]
    public partial class TrussConnectionEditor : UserControl, IEditorControl
    {
        public TrussConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SetSource ignores the objects passed in, so nothing in this panel is set from the
        /// selection.
        /// </summary>
        public void SetSource(params object[] objects)
        {

        }

        /// <summary>
        /// Shares the Truss header resource with the two-sided truss editor.
        /// </summary>
        public string Header => Properties.Resources.Header_Truss;
    }
}
