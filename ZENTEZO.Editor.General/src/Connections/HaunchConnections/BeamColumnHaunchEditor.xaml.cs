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
using ZENTEZO.Structures.Connections.BeamColumnMids;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnHaunchEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionHaunch))]
    public partial class BeamColumnHaunchEditor : UserControl,IEditorControl
    {
        ConnectionHaunch[] connecions;
        public BeamColumnHaunchEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each editor gets its part of every selected haunched end plate connection: the end
        /// plate, the haunch's triangle gusset and its bottom plate, the top gusset, the column's
        /// stiffeners (held by the web plates) at the beam's top flange, its bottom flange and the
        /// haunch's flange, the web plates, and the bolts (the two upper groups as the top
        /// pattern, the bottom group in the haunch). No part of the joint is a column stiffener
        /// besides these, so the Column Stiffener panel stays empty.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionHaunch>().ToArray();
            if (connecions.Length == 0)
                return;
            editor_endplate.SetData(connecions.Select(c => c.EndPlate).Where(p => p != null).ToArray());
            editor_hounchsize.SetData(connecions.Select(c => c.GussetTriangle).Where(p => p != null).ToArray(),
                connecions.Select(c => c.GussetTriangleBottomPlate).Where(p => p != null).ToArray());
            editor_gusset.SetData(connecions.Select(c => c.GussetTop).Where(p => p != null).ToArray(), objects);
            var webplates = connecions.SelectMany(c => new[] { c.WebPlateLeft, c.WebPlateRight }).Where(p => p != null).ToArray();
            editor_stiffener_top.SetSource(webplates, 0);
            editor_stiffener_mid.SetSource(webplates, 1);
            editor_stiffener_bottom.SetSource(webplates, 2);
            if (webplates.Length > 0)
                editor_webplate_size.SetData(connecions.Select(c => c.WebPlateLeft ?? c.WebPlateRight).Where(p => p != null).ToArray(),
                    connecions.Select(c => c.WebPlateRight ?? c.WebPlateLeft).Where(p => p != null).ToArray());
            var top = connecions.SelectMany(c => new BoltLinear[] { c.BoltTop, c.BoltMidTop }).Where(b => b != null).ToArray();
            var bottom = connecions.Select(c => c.BoltBottom).Where(b => b != null).ToArray();
            bolt_property_editor.SetData(top.Concat(bottom).ToArray<BoltConnector>(), objects);
            if (top.Length + bottom.Length > 0)
                bolt_editor.SetData(top.Length > 0 ? top : null, bottom.Length > 0 ? bottom : null);
        }
        public string Header => MultilanguageEditor.editor_languagestring.BeamColumnConnection_HaunchEditor_Name;
    }
}
