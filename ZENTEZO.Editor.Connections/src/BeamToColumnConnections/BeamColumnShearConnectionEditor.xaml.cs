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
            // The web plates are the left and right shear plates, the flange plates the top and
            // bottom ones.
            var webplatesource = connecions.SelectMany(o => new[] { o.LeftShear, o.RightShear }).ToArray();
            var flangeplatesource = connecions.SelectMany(o => new[] { o.TopShear, o.BottomShear }).ToArray();

            web_shear_Editor.SetData(webplatesource);
            flange_shear_ditor.SetData(flangeplatesource);

            // The stiffener editors get the stiffeners of every connection, the web plate editor the
            // first connection's plates.
            editor_stiffener_size_top.setdata(connecions.SelectMany(o => new[] { o.StiffnerTopleft, o.StiffnerTopRight }).ToArray());
            editor_stiffener_size_bottom.setdata(connecions.SelectMany(o => new[] { o.StiffnerBottomleft, o.StiffnerBottomRight }).ToArray());
            editor_webplate_size.SetData(new[] { connecions.First().WebPlateLeft }, new[] { connecions.First().WebPlateRight });

            // Each bolt group gets its own pair of editors.
            var web_bolts = connecions.Select(o => o.BoltWeb).ToArray();
            var flange_bolts = connecions.SelectMany(o => new[] { o.BoltTop, o.BoltBottom }).ToArray();
            flange_bolt_property_editor.SetSource(flange_bolts);
            flange_bolt_editor.SetSource(flange_bolts);
            web_bolt_property_editor.SetSource(web_bolts);
            web_bolt_editor.SetSource(web_bolts);
        }
        public string Header => ConnectionEditorConstant.Shear_Connection_Header;

    }
}
