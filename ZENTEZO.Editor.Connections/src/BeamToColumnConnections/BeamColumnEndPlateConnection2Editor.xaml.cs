/*
 * Fills the end plate panel for ConnectionAlın2, which adds gussets and four bolt rows to the end
 * plate, stiffeners and web plates. SetSource collects one part, or a pair of parts, from every
 * selected connection into arrays and hands each array to its sub-editor. The gusset editors also
 * get the connections themselves, and the web plate editor gets only the first connection's
 * plates.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnEndPlateConnection2Editor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionAlın2))]

    public partial class BeamColumnEndPlateConnection2Editor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {
        ConnectionAlın2[] connecions;
        public BeamColumnEndPlateConnection2Editor()
        {
            this.InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionAlın2>().ToArray();
            // Indexing [0] needs at least one ConnectionAlın2 in the selection; with an empty one
            // it throws.
            explorer.DataContext = connecions[0];
            var endplatesource = connecions.Select(o => o.EndPlate).ToArray();
            editor_endplate.SetSource(endplatesource);

            // Going by the contents rather than the variable names, editor_gussetbottom receives
            // each GussetBottom and editor_gussettop receives each GussetTop.
            var topgussetsources = connecions.Select(o => o.GussetBottom).ToArray();
            var bottomgussetsources = connecions.Select(o => o.GussetTop).ToArray();
            // The stiffener arrays are interleaved per connection: for two connections A and B,
            // the top array is A.StiffnerTopLeft, A.StiffnerTopRight, B.StiffnerTopLeft,
            // B.StiffnerTopRight.
            var stiffenersourcestop = connecions.SelectMany(o => new[] { o.StiffnerTopLeft, o.StiffnerTopRight }).ToArray();
            var stiffenersourceBottom = connecions.SelectMany(o => new[] { o.StiffnerBottomLeft, o.StiffnerBottomRight }).ToArray();

            editor_gussetbottom.SetData(topgussetsources, connecions);
            editor_gussettop.SetData(bottomgussetsources, connecions);

            editor_stiffener_size_top.setdata(stiffenersourcestop);
            editor_stiffener_size_bottom.setdata(stiffenersourceBottom);
            editor_webplate.SetData(new[] { connecions[0].WebPlateLeft }, new[] { connecions[0].WebPlateRight });
            // The property editor receives the four bolt rows of each connection, the
            // extended-layout editor each row in its place.
            bolt_property_editor.SetSource(connecions.SelectMany(o => new[] { o.BoltEndPlateTop, o.BoltEndPlateTopCenter, o.BoltEndPlateBottom, o.BoltEndPlateBottomCenter }).ToArray());
            // The four arrays run in parallel, so entry i of each belongs to the i-th selected
            // connection.
            boltedit.SetData(connecions.Select(o => o.BoltEndPlateTop).ToArray(), connecions.Select(o => o.BoltEndPlateTopCenter).ToArray(),
                connecions.Select(o => o.BoltEndPlateBottom).ToArray(), connecions.Select(o => o.BoltEndPlateBottomCenter).ToArray());

        }
        public string Header => ConnectionEditorConstant.BearIntegratedEndplateConnection;

    }
}
