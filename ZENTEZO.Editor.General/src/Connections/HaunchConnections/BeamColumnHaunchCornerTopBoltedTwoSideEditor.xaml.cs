using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Connections = ZENTEZO.Structures.Connections;
using Forces = ZENTEZO.Structures;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Anchors;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Welds;
using ZENTEZO.Structures.Connections.DoubleBeamColumn;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnHaunchCornerTopBoltedTwoSideEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionHaunchCornerTopBoltedTwoSide))]
    public partial class BeamColumnHaunchCornerTopBoltedTwoSideEditor : UserControl,IEditorControl
    {
        ConnectionHaunchCornerTopBoltedTwoSide[] connecions;
        public BeamColumnHaunchCornerTopBoltedTwoSideEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each editor gets the parts of both beams of every selected two-sided corner: the two end
        /// plates, the two haunches, the column's stiffeners (held by the web plates) at the beams'
        /// bottom flanges and their haunches' flanges (those at the top flanges, under the top
        /// plate, have no panel here; no other part is a column stiffener, so the Column
        /// Stiffener panel stays empty), the web plates and the end plates' top and bottom bolts.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionHaunchCornerTopBoltedTwoSide>().ToArray();
            if (connecions.Length == 0)
                return;
            editor_endplate.SetData(connecions.SelectMany(c => new[] { c.EndPlate1, c.EndPlate2 }).Where(p => p != null).ToArray());
            editor_hounchsize.SetData(connecions.SelectMany(c => new[] { c.GussetTriangle, c.GussetTriangle2 }).Where(p => p != null).ToArray(),
                connecions.SelectMany(c => new[] { c.GussetTriangleBottomPlate, c.GussetTriangleBottomPlate2 }).Where(p => p != null).ToArray());
            var left = connecions.Select(c => c.WebPlateLeft).Where(p => p != null).ToArray();
            var right = connecions.Select(c => c.WebPlateRight).Where(p => p != null).ToArray();
            editor_stiffener_mid.SetSource(left.Concat(right).ToArray(), 1);
            editor_stiffener_bottom.SetSource(left.Concat(right).ToArray(), 2);
            if (left.Length > 0)
                editor_webplate_size.SetData(left, right);
            var top = connecions.SelectMany(c => new BoltLinear[] { c.BoltTop, c.BoltTop2 }).Where(b => b != null).ToArray();
            var bottom = connecions.SelectMany(c => new BoltLinear[] { c.BoltBottom, c.BoltBottom2 }).Where(b => b != null).ToArray();
            bolt_property_editor.SetData(connecions.SelectMany(c => c.Bolts ?? new Connector[0]).OfType<BoltConnector>().ToArray(), objects);
            if (top.Length + bottom.Length > 0)
                bolt_editor.SetData(top.Length > 0 ? top : null, bottom.Length > 0 ? bottom : null);
        }
        public string Header => MultilanguageEditor.editor_languagestring.BeamColumnConnection_HaunchCornerTopBoltedTwoSideEditor_Name;
    }
}
