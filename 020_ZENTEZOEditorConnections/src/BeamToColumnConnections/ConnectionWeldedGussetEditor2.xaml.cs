using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for ConnectionWeldedGussetEditor2.xaml
    /// </summary>
    [EditorType(typeof(ConnectionWeldedGusset2))]
    public partial class ConnectionWeldedGussetEditor2 : UserControl, ZENTEZO.Editor.General.IEditorControl
    {
        ConnectionWeldedGusset2[] connecions;

        public ConnectionWeldedGussetEditor2()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Needs at least one ConnectionWeldedGusset2 in the arguments, because the first one
        /// becomes the DataContext.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionWeldedGusset2>().ToArray();
            explorer.DataContext = connecions[0];

            var topgussetsources = connecions.Select(o => o.BottomGusset).ToArray();
            var bottomgussetsources = connecions.Select(o => o.TopGusset).ToArray();
            // SelectMany flattens the stiffeners of all selected connections into one array, so a
            // single editor edits them all together.
            var stiffenersourcestop = connecions.SelectMany(o => o.StiffenerTop).ToArray();
            var stiffenersourceBottom = connecions.SelectMany(o => o.StiffenerBottom).ToArray();

            editor_gussetbottom.SetSource(topgussetsources);
            editor_gussettop.SetSource(bottomgussetsources);

            // The web plate editor receives one plate, from the first connection only, unlike the
            // array-based editors.
            editor_webplate.SetSource(connecions[0].WebPlate);
            editor_stiffener_size_top.SetSource(stiffenersourcestop);
            editor_stiffener_size_bottom.SetSource(stiffenersourceBottom);
            editor_webplate.SetSource(connecions[0].WebPlate);
        }
        public string Header => ConnectionEditorConstant.Welded_Gusset_Plate_Header;

    }
}
