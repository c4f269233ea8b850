/*
 * Shows the brace plates of the selected corner-plate brace connections in one size editor, which
 * the EditorType attribute ties to BraceCornerConnectionPlate. SetSource drops any selected object
 * of another type before it takes the plates.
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
    /// BraceConnectionCornerPlateEditor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(BraceCornerConnectionPlate))]
    public partial class BraceConnectionCornerPlateEditor : UserControl, IEditorControl
    {
        public BraceConnectionCornerPlateEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // The brace plate of each selected connection, in selection order.
            var cons = objects.OfType<BraceCornerConnectionPlate>().ToArray();
            // With no such connection in the selection the size editor is not called and keeps its
            // earlier data.
            if (cons.Length > 0)
                editor_cornerbracesize.SetData(cons.Select(o => o.BracePlate).ToArray());
        }

        public string Header => Properties.Resources.Header_BraceCornerGusset;
    }
}
