using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnAngleConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionAngel))]
    public partial class BeamColumnAngleConnectionEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {

        /// <summary>
        /// Holds only the objects from the last SetSource call that are ConnectionAngel; all other
        /// selected objects are dropped.
        /// </summary>
        ConnectionAngel[] connecions;
        public BeamColumnAngleConnectionEditor()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Expects at least one ConnectionAngel among the arguments, because the first one becomes
        /// the panel's DataContext.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionAngel>().ToArray();
            // Bindings in the accordion show the first selected connection only, while the
            // sub-editors below receive the whole selection.
            explorer.DataContext = connecions[0];
            editor_partvisiblty.setda(connecions, nameof(ConnectionAngel.IsvisibleAngel1), nameof(ConnectionAngel.IsvisibleAngel2));
            angel_editor.SetData(connecions.SelectMany(o => new[] { o.LeftAngle, o.RightAngle }).ToArray());
            // The main-bolt editor and the bolt property editor are both given the column-side
            // bolts of each connection, in selection order; the sub editor the beam web bolts.
            editor_mainbolt.SetData(connecions.SelectMany(o => new[] { o.BoltLeft, o.BoltRight }).ToArray());
            editor_subbolt.SetData(connecions.Select(o => o.BoltWeb).ToArray());
            angle_bolt_property_editor.SetSource(connecions.SelectMany(o => new[] { o.BoltLeft, o.BoltRight, o.BoltWeb }).ToArray());

        }
        public string Header => ConnectionEditorConstant.Angle_Header;

    }
}
