/*
 * Fills the panel for ConnectionWeldedGusset2, whose connections carry two gussets on each side.
 * SetSource gathers the gussets and stiffeners of every selected connection into arrays. It binds
 * the side offset text box and the two gusset enable check boxes across those arrays, then passes
 * the arrays to the gusset and stiffener editors. The explorer and the web plate editor use the
 * first connection only.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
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
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionWeldedGusset2>().ToArray();
            // An empty selection makes indexing [0] throw, so at least one ConnectionWeldedGusset2
            // is required.
            explorer.DataContext = connecions[0];

            // Each connection adds two entries, so two connections A and B give A.GussetBottom,
            // A.GussetBottom2, B.GussetBottom, B.GussetBottom2. The next array holds the GussetTop
            // pairs, whatever its name says.
            var topgussetsources = connecions.SelectMany(o => new[] { o.GussetBottom, o.GussetBottom2 }).ToArray();
            var bottomgussetsources = connecions.SelectMany(o => new[] { o.GussetTop, o.GussetTop2 }).ToArray();
            var stiffenersourcestop = connecions.SelectMany(o => new[] { o.StiffnerTopleft, o.StiffnerTopRight }).ToArray();
            var stiffenersourceBottom = connecions.SelectMany(o => new[] { o.StiffnerBottomleft, o.StiffnerBottomRight }).ToArray();

            textbox_sideofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ConnectionWeldedGusset2, float>(connecions, c => c.GussetSideOfset).ToBinding());
            // editor_topgussetvisible is bound to IsEnable of the GussetTop pairs and
            // editor_bottomgussetvisible to that of the GussetBottom pairs, each binding spanning
            // all selected connections.
            editor_topgussetvisible.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartGussetRectangle, bool>(bottomgussetsources, g => g.IsEnable).ToBinding());
            editor_bottomgussetvisible.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartGussetRectangle, bool>(topgussetsources, g => g.IsEnable).ToBinding());
            editor_gussetbottom.SetData(topgussetsources, connecions);
            editor_gussettop.SetData(bottomgussetsources, connecions);

            // The web plate editor receives the plates of the first connection only, unlike the
            // array-based editors.
            editor_stiffener_size_top.setdata(stiffenersourcestop);
            editor_stiffener_size_bottom.setdata(stiffenersourceBottom);
            editor_webplate.SetData(new[] { connecions[0].WebPlateLeft }, new[] { connecions[0].WebPlateRight });
        }
        public string Header => ConnectionEditorConstant.Welded_Gusset_Plate_Header;

    }
}
