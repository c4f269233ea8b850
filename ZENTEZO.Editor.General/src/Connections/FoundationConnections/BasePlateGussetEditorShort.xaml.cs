/*
 * Splits the short foundation stiffeners of a set of ConnectionCF2 bases between two nested
 * editors and binds twelve position checkboxes to the connections' visibility flags. SetData pairs
 * each PartFoundationStiffnerEk with the six side Dock values of the connection it came from. It
 * then routes the stiffener by whether its own Dock is among those six. Each checkbox is bound
 * through a MultiValueProperty over the whole array, so one box shows and sets a flag across every
 * selected connection.
 */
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
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for BasePlateGussetEditorShort.xaml
    /// </summary>
    public partial class BasePlateGussetEditorShort : UserControl
    {
        ConnectionCF2[] currentConnections;
        public BasePlateGussetEditorShort()
        {
            InitializeComponent();
        }
        public ZENTEZO.Structures.Connections.Foundations.ConnectionCF2[] connections { get=>currentConnections; set=>SetData(value); }

        public void SetData(ZENTEZO.Structures.Connections.Foundations.ConnectionCF2[] connections)
        {
            // The bottom editor edits the short stiffeners on the top and bottom sides, the left
            // editor those on the left and right sides; each box shows or hides one position.
            currentConnections = connections;
            // The field is already updated, but null or empty input returns before any child
            // editor or binding is touched, so those keep the data from the previous call.
            if (connections == null || connections.Length == 0)
                return;
            // The six side values come from the stiffener's own connection, so each comparison
            // uses only that base's values. For example, a stiffener whose Dock equals its
            // connection's LeftTopFrontBack goes to the left editor, and any Dock outside the six
            // goes to the bottom editor.
            var stiffeners = connections.SelectMany(c => c.GetAllElements().OfType<PartFoundationStiffnerEk>().Select(p => new { p, sides = new[] { c.LeftFrontBack, c.RightFrontBack, c.LeftTopFrontBack, c.LeftBottomFrontBack, c.RightTopFrontBack, c.RightBottomFrontBack } })).ToArray();
            editor_gussetshort_bottom.SetData(stiffeners.Where(x => !x.sides.Contains(x.p.Dock)).Select(x => x.p).ToArray());
            editor_gussetshort_left.SetData(stiffeners.Where(x => x.sides.Contains(x.p.Dock)).Select(x => x.p).ToArray());
            Bind(checkbox_bottom_left, nameof(ConnectionCF2.BottomLeftVisible), connections);
            Bind(checkbox_bottom_center, nameof(ConnectionCF2.BottomCenterVisible), connections);
            Bind(checkbox_bottom_right, nameof(ConnectionCF2.BottomRightVisible), connections);
            Bind(checkbox_right_bottom, nameof(ConnectionCF2.RightBottomVisible), connections);
            Bind(checkbox_right_center, nameof(ConnectionCF2.RightCenterVisible), connections);
            Bind(checkbox_right_top, nameof(ConnectionCF2.RightTopVisible), connections);
            Bind(checkbox_left_bottom, nameof(ConnectionCF2.LeftBottomVisible), connections);
            Bind(checkbox_left_center, nameof(ConnectionCF2.LeftCenterVisible), connections);
            Bind(checkbox_left_top, nameof(ConnectionCF2.LeftTopVisible), connections);
            Bind(checkbox_top_left, nameof(ConnectionCF2.TopLeftVisible), connections);
            Bind(checkbox_top_center, nameof(ConnectionCF2.TopCenterVisible), connections);
            Bind(checkbox_top_right, nameof(ConnectionCF2.TopRightVisible), connections);
        }

        /// <summary>
        /// A new binding is built on every SetData call and replaces the box's earlier IsChecked
        /// binding, so a second SetData retargets every box to the new connections.
        /// UserdefaultValue is set to true on each property.
        /// </summary>
        static void Bind(CheckBox box, string name, ConnectionCF2[] connections)
        {
            box.SetBinding(CheckBox.IsCheckedProperty, new ZENTEZO.Structures.Usermakros.MultiValueProperty(name, connections) { UserdefaultValue = true }.ToBinding());
        }
    }
}
