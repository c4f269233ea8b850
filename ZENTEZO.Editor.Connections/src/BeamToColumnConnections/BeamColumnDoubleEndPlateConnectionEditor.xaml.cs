/*
 * Fills the double end plate connection panel from the ConnectionAlınAlın items in a selection:
 * the explorer shows the first one, and each sub-editor receives an array with one part from every
 * connection, in selection order.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.DoubleBeamColumn;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnDoubleEndPlateConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionAlınAlın))]

    public partial class BeamColumnDoubleEndPlateConnectionEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {

        ConnectionAlınAlın[] connecions;
        public BeamColumnDoubleEndPlateConnectionEditor()
        {
            this.InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionAlınAlın>().ToArray();
            // The selection must hold at least one ConnectionAlınAlın; indexing an empty array
            // here throws IndexOutOfRangeException.
            explorer.DataContext = connecions[0];
            var endplatesource = connecions.Select(o => o.EndPlate1).ToArray();
            endplateeditor.SetSource(endplatesource);

            var endplatesource2 = connecions.Select(o => o.EndPlate2).ToArray();
            endplateeditor2.SetSource(endplatesource2);

            // The connection has one bolt group, through both end plates.
            bolt_property_editor.SetSource(connecions.Select(o => o.Bolt).ToArray());
            // Each Select call builds its own array, so the two bolt editors get separate arrays
            // holding the same Bolt values.
            boltedit.SetSource(connecions.Select(o => o.Bolt).ToArray());
        }
        public string Header => ConnectionEditorConstant.Double_EndplateConnection;

    }
}
