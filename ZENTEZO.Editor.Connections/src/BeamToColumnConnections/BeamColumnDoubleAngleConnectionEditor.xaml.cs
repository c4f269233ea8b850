/*
 * Fills the double-angle connection panel from a selection that can hold two connection types,
 * each with two angle pairs and several bolt groups. SetSource filters the selection by type and
 * flattens the parts of every matching connection into arrays. SetParts hands those arrays to the
 * angle and bolt sub-editors while the explorer shows the first connection. When both types are
 * present, the second SetParts call runs last and its arrays replace those of the first.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.DoubleBeamColumn;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamToColumnConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnDoubleAngleConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionAngelAngel), typeof(BeamBeamDoubleAngel))]
    public partial class BeamColumnDoubleAngleConnectionEditor : UserControl, ZENTEZO.Editor.General.IEditorControl
    {

        /// <summary>
        /// Holds only the ConnectionAngelAngel items of the last selection; the beam-to-beam items
        /// are kept in a local variable.
        /// </summary>
        ConnectionAngelAngel[] connecions;
        public BeamColumnDoubleAngleConnectionEditor()
        {
            this.InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionAngelAngel>().ToArray();
            // With none of a type selected, SetParts is skipped and the sub-editors keep what they
            // showed before. For two connections A and B, the first angle array is A.angel1left,
            // A.angel1right, B.angel1left, B.angel1right, while each web bolt array has one entry
            // per connection.
            if (connecions.Length > 0)
                SetParts(connecions[0], connecions.SelectMany(o => new[] { o.angel1left, o.angel1right }).ToArray(), connecions.SelectMany(o => new[] { o.angel2left, o.angel2right }).ToArray(),
                    connecions.SelectMany(o => new[] { o.bolt_gövde_ana1, o.bolt_gövde_ana2 }).ToArray(), connecions.Select(o => o.bolt_gövde1).ToArray(), connecions.Select(o => o.bolt_gövde2).ToArray());
            // Two beams meeting a beam with angles hold the same four angles and four bolts.
            var beambeams = objects.OfType<BeamBeamDoubleAngel>().ToArray();
            if (beambeams.Length > 0)
                SetParts(beambeams[0], beambeams.SelectMany(o => new[] { o.angel1left, o.angel1right }).ToArray(), beambeams.SelectMany(o => new[] { o.angel2left, o.angel2right }).ToArray(),
                    beambeams.SelectMany(o => new[] { o.bolt_gövde_ana1, o.bolt_gövde_ana2 }).ToArray(), beambeams.Select(o => o.bolt_gövde1).ToArray(), beambeams.Select(o => o.bolt_gövde2).ToArray());
        }

        void SetParts(object first, PartClipAngle[] angles1, PartClipAngle[] angles2, BoltFrameAngel[] mainbolts, BoltFrameAngel[] webbolts1, BoltFrameAngel[] webbolts2)
        {
            explorer.DataContext = first;
            angel_editor.SetData(angles1);
            angel_editor2.SetData(angles2);
            angle_bolt_editor_main.SetData(mainbolts);
            angle_bolt_editor_web1.SetData(webbolts1);
            angle_bolt_editor_web2.SetData(webbolts2);
            // The bolt property editor is given the webbolts1 array alone.
            angle_bolt_property_editor.SetSource(webbolts1);
        }
        public string Header => ConnectionEditorConstant.Angle_Header;
    }
}
