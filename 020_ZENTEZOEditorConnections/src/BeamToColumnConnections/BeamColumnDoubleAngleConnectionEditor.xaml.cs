using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.DoubleBeamColumn;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnDoubleAngleConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionAngelAngel))]
    public partial class BeamColumnDoubleAngleConnectionEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {

        ConnectionAngelAngel[] connecions;
        public BeamColumnDoubleAngleConnectionEditor()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Expects at least one ConnectionAngelAngel, since the first becomes the DataContext for
        /// the panel's own bindings.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionAngelAngel>().ToArray();
            explorer.DataContext = connecions[0];
            // Each web angle gets its own ClipAngleEditor, built from the extension helpers on the
            // connection array.
            angel_editor.SetSource(connecions.AngleWeb1());
            angel_editor2.SetSource(connecions.AngleWeb2());
            angle_bolt_editor_main.SetSource(connecions.Select(o => o.MainBolt).ToArray());
            angle_bolt_editor_web1.SetSource(connecions.bolt_web1_array());
            angle_bolt_editor_web2.SetSource(connecions.bolt_web2_array());
            // The shared bolt property editor is given only the web1 bolts, while each web bolt
            // row has its own sub-editor.
            angle_bolt_property_editor.SetSource(connecions.bolt_web1_array());
        }
        public string Header => ConnectionEditorConstant.Angle_Header;
    }
}
