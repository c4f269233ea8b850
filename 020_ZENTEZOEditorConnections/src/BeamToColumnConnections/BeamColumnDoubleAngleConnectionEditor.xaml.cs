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
            angel_editor.SetData(connecions.SelectMany(o => new[] { o.angel1left, o.angel1right }).ToArray());
            angel_editor2.SetData(connecions.SelectMany(o => new[] { o.angel2left, o.angel2right }).ToArray());
            angle_bolt_editor_main.SetData(connecions.SelectMany(o => new[] { o.bolt_gövde_ana1, o.bolt_gövde_ana2 }).ToArray());
            angle_bolt_editor_web1.SetData(connecions.Select(o => o.bolt_gövde1).ToArray());
            angle_bolt_editor_web2.SetData(connecions.Select(o => o.bolt_gövde2).ToArray());
            // The shared bolt property editor is given only the web1 bolts, while each web bolt
            // row has its own sub-editor.
            angle_bolt_property_editor.SetSource(connecions.Select(o => o.bolt_gövde1).ToArray());
        }
        public string Header => ConnectionEditorConstant.Angle_Header;
    }
}
