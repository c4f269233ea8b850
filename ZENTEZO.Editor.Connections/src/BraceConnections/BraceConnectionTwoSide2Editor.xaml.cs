/*
 * Feeds the brace plates of the selected two-sided brace connections, bolted or welded, to a
 * single plate editor; the EditorType attribute lists both connection types. OfType drops objects
 * of any other type in the selection before the plates are taken.
 */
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
    [EditorType(typeof(BraceConnectionTwoSide2), typeof(BraceConnectionTwoSide2Welded))]
    public partial class BraceConnectionTwoSide2Editor : UserControl, IEditorControl
    {
        public BraceConnectionTwoSide2Editor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // The brace plate of each selected connection, in selection order; the welded kind is
            // one of them.
            var plates = objects.OfType<BraceConnectionTwoSide2>().Select(o => o.BracePlate).ToArray();
            // An empty result skips the call and leaves the plate editor as it was.
            if (plates.Length > 0)
                plate_editor.SetData(plates);
        }

        public string Header => Properties.Resources.Header_Brace;
    }
}
