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
        /// <summary>
        /// Needs at least one ConnectionWeldedGusset in the arguments, because the first one
        /// supplies the DataContext for direct bindings.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionWeldedGusset>().ToArray();
            explorer.DataContext = connecions[0];

            var topgussetsources = connecions.Select(o => o.BottomGusset).ToArray();
            var bottomgussetsources = connecions.Select(o => o.TopGusset).ToArray();
            // The stiffener collections of every selected connection are merged into one array.
            // For example, two connections with two top stiffeners each give four.
            var stiffenersourcestop = connecions.SelectMany(o => o.StiffenerTop).ToArray();
            var stiffenersourceBottom = connecions.SelectMany(o => o.StiffenerBottom).ToArray();

            editor_gussetbottom.SetSource(topgussetsources);
            editor_gussettop.SetSource(bottomgussetsources);

            // Only the first connection's web plate is edited; the other selected connections are
            // not passed to this editor.
            editor_webplate.SetSource(connecions[0].WebPlate);
            editor_stiffener_size_top.SetSource(stiffenersourcestop);
            editor_stiffener_size_bottom.SetSource(stiffenersourceBottom);
            editor_webplate.SetSource(connecions[0].WebPlate);

        }
        public string Header => ConnectionEditorConstant.Welded_Gusset_Plate_Header;

    }
}
