/*
 * Fills the end plate panel for ConnectionAlın1: the explorer shows the first selected connection,
 * and the end plate, stiffener and bolt sub-editors each receive an array built from every
 * selected connection in order.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnEndPlateConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionAlın1))]

    public partial class BeamColumnEndPlateConnectionEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {

        ConnectionAlın1[] connecions;
        public BeamColumnEndPlateConnectionEditor()
        {
            this.InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionAlın1>().ToArray();
            // Indexing [0] expects at least one ConnectionAlın1 in the selection; with none it
            // throws before any sub-editor is touched.
            explorer.DataContext = connecions[0];
            var endplatesource = connecions.Select(o => o.EndPlate).ToArray();
            editor_endplate.SetSource(endplatesource);

            // The web plate editor gets the first connection's plates only, the other editors the
            // whole selection.
            editor_stiffener_size_top.setdata(connecions.SelectMany(o => new[] { o.StiffnerTopleft, o.StiffnerTopRight }).ToArray());
            // Top and bottom stiffeners are listed left then right for each connection, so two
            // connections give four entries per array.
            editor_stiffener_size_bottom.setdata(connecions.SelectMany(o => new[] { o.StiffnerBottomleft, o.StiffnerBottomRight }).ToArray());
            editor_webplate.SetData(new[] { connecions.First().WebPlateLeft }, new[] { connecions.First().WebPlateRight });

            bolt_property_editor.SetSource(connecions.Select(o => o.BoltEndPlate).ToArray());
            // Both bolt editors get separate arrays of the same BoltEndPlate values, one entry per
            // connection.
            boltedit.SetSource(connecions.Select(o => o.BoltEndPlate).ToArray());
        }
        public string Header => ConnectionEditorConstant.BearIntegratedEndplateConnection;

    }
}
