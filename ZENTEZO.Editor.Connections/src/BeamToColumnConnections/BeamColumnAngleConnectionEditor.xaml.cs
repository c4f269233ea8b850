using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnAngleConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionAngel), typeof(BeamBeamAngel), typeof(BeamBeamAngelMainWelded), typeof(BeamBeamAngelWelded))]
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
            if (connecions.Length > 0)
                SetParts(connecions, connecions.SelectMany(o => new[] { o.LeftAngle, o.RightAngle }).ToArray(), connecions.SelectMany(o => new[] { o.BoltLeft, o.BoltRight }).ToArray(), connecions.Select(o => o.BoltWeb).ToArray());
            // A beam-to-beam angle joint holds the same two angles and three bolts.
            var beambeams = objects.OfType<BeamBeamAngel>().ToArray();
            if (beambeams.Length > 0)
                SetParts(beambeams, beambeams.SelectMany(o => new[] { o.LeftAngle, o.RightAngle }).ToArray(), beambeams.SelectMany(o => new[] { o.BoltLeft, o.BoltRight }).ToArray(), beambeams.Select(o => o.BoltWeb).ToArray());
            // Welded to the main beam, the angles keep only their web bolts; welded on both sides,
            // none.
            var mainwelded = objects.OfType<BeamBeamAngelMainWelded>().ToArray();
            if (mainwelded.Length > 0)
                SetParts(mainwelded, mainwelded.SelectMany(o => new[] { o.LeftAngle, o.RightAngle }).ToArray(), new BoltFrameAngel[0], mainwelded.Select(o => o.BoltWeb).ToArray());
            var welded = objects.OfType<BeamBeamAngelWelded>().ToArray();
            if (welded.Length > 0)
                SetParts(welded, welded.SelectMany(o => new[] { o.LeftAngle, o.RightAngle }).ToArray(), new BoltFrameAngel[0], new BoltFrameAngel[0]);
        }

        void SetParts(object[] connections, PartClipAngle[] angles, BoltFrameAngel[] mainbolts, BoltFrameAngel[] webbolts)
        {
            // Bindings in the accordion show the first selected connection only, while the
            // sub-editors below receive the whole selection.
            explorer.DataContext = connections[0];
            editor_partvisiblty.setda(connections, nameof(ConnectionAngel.IsvisibleAngel1), nameof(ConnectionAngel.IsvisibleAngel2));
            angel_editor.SetData(angles);
            // The main-bolt editor is given the column-side bolts of each connection, in selection
            // order, the sub editor the beam web bolts, and the bolt property editor all of them.
            // The bolt editors stay as they were for a joint without those bolts.
            if (mainbolts.Length > 0)
                editor_mainbolt.SetData(mainbolts);
            if (webbolts.Length > 0)
                editor_subbolt.SetData(webbolts);
            if (mainbolts.Length + webbolts.Length > 0)
                angle_bolt_property_editor.SetSource(mainbolts.Concat(webbolts).ToArray());

        }
        public string Header => ConnectionEditorConstant.Angle_Header;

    }
}
