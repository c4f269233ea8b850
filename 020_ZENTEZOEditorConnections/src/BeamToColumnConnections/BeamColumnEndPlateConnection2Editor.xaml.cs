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
        /// <summary>
        /// Needs at least one ConnectionAlın2 in the arguments, because the first one becomes the
        /// DataContext.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionAlın2>().ToArray();
            explorer.DataContext = connecions[0];
            var endplatesource = connecions.Select(o => o.EndPlate).ToArray();
            editor_endplate.SetSource(endplatesource);

            var topgussetsources = connecions.Select(o => o.BottomGusset).ToArray();
            var bottomgussetsources = connecions.Select(o => o.TopGusset).ToArray();
            // Stiffeners from all selected connections are flattened into one list per side, top
            // and bottom.
            var stiffenersourcestop = connecions.SelectMany(o => o.StiffenerTop).ToArray();
            var stiffenersourceBottom = connecions.SelectMany(o => o.StiffenerBottom).ToArray();

            editor_gussetbottom.SetSource(topgussetsources);
            editor_gussettop.SetSource(bottomgussetsources);

            editor_webplate.SetSource(connecions[0].WebPlate);
            editor_stiffener_size_top.SetSource(stiffenersourcestop);
            editor_stiffener_size_bottom.SetSource(stiffenersourceBottom);
            editor_webplate.SetSource(connecions[0].WebPlate);
            // The property and extended-layout bolt editors receive the same Bolt of each
            // connection, in selection order.
            bolt_property_editor.SetSource(connecions.Select(o => o.Bolt).ToArray());
            boltedit.SetSource(connecions.Select(o => o.Bolt).ToArray());

        }
        public string Header => ConnectionEditorConstant.BearIntegratedEndplateConnection;

    }
}
