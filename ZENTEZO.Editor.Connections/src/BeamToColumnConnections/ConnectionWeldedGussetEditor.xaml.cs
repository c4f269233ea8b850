/*
 * Fills the welded gusset panel for ConnectionWeldedGusset, which has gussets, stiffeners and web
 * plates but no bolts. The explorer shows the first selected connection. The gusset and stiffener
 * editors get arrays covering every selected connection, while the web plate editor gets only the
 * first connection's plates.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for ConnectionWeldedGussetEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionWeldedGusset))]
    public partial class ConnectionWeldedGussetEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {
        ConnectionWeldedGusset[] connecions;
   

        public ConnectionWeldedGussetEditor()
        {
            this.InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionWeldedGusset>().ToArray();
            // Indexing [0] needs at least one ConnectionWeldedGusset in the selection.
            explorer.DataContext = connecions[0];

            // The names run against the contents: topgussetsources holds each GussetBottom and
            // goes to editor_gussetbottom, while bottomgussetsources holds each GussetTop and goes
            // to editor_gussettop.
            var topgussetsources = connecions.Select(o => o.GussetBottom).ToArray();
            var bottomgussetsources = connecions.Select(o => o.GussetTop).ToArray();
            // The stiffeners of every selected connection are merged into one array.
            var stiffenersourcestop = connecions.SelectMany(o => new[] { o.StiffnerTopleft, o.StiffnerTopRight }).ToArray();
            var stiffenersourceBottom = connecions.SelectMany(o => new[] { o.StiffnerBottomleft, o.StiffnerBottomRight }).ToArray();

            // The gusset editors are also given the connection array itself alongside the gussets.
            editor_gussetbottom.SetData(topgussetsources, connecions);
            editor_gussettop.SetData(bottomgussetsources, connecions);

            editor_stiffener_size_top.setdata(stiffenersourcestop);
            editor_stiffener_size_bottom.setdata(stiffenersourceBottom);
            editor_webplate.SetData(new[] { connecions[0].WebPlateLeft }, new[] { connecions[0].WebPlateRight });

        }
        public string Header => ConnectionEditorConstant.Welded_Gusset_Plate_Header;

    }
}
