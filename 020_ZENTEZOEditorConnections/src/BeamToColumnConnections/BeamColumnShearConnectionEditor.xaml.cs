using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnShearConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionShear))]

    public partial class BeamColumnShearConnectionEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {

        ConnectionShear[] connecions;
        public BeamColumnShearConnectionEditor()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Needs at least one ConnectionShear in the arguments, because the first one becomes the
        /// DataContext.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionShear>().ToArray();
            explorer.DataContext = connecions[0];
            var webplatesource = connecions.Select(o => o.WebShearPlate).ToArray();
            var flangeplatesource = connecions.Select(o => o.FlangeShearPlate).ToArray();

            web_shear_Editor.SetSource(webplatesource);
            flange_shear_ditor.SetSource(flangeplatesource);

            // The stiffener and web plate editors get the first connection's parts only.
            editor_stiffener_size_top.SetSource(connecions.First().StiffenerTop);
            editor_stiffener_size_bottom.SetSource(connecions.First().StiffenerBottom);
            editor_webplate_size.SetSource(connecions.First().WebPlate);

            // Bolts are read from the web and flange shear plates rather than from the connection
            // itself, and each bolt group gets its own pair of editors.
            var web_bolts = webplatesource.Select(o => o.Bolt).ToArray();
            var flange_bolts = flangeplatesource.Select(o => o.Bolt).ToArray();
            flange_bolt_property_editor.SetSource(flange_bolts);
            flange_bolt_editor.SetSource(flange_bolts);
            web_bolt_property_editor.SetSource(web_bolts);
            web_bolt_editor.SetSource(web_bolts);
        }
        public string Header => ConnectionEditorConstant.Shear_Connection_Header;

    }
}
