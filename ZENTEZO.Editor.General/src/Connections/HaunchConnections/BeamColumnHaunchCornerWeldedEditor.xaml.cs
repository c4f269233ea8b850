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

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnHaunchCornerWeldedEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionHaunchCornerWelded))]
    public partial class BeamColumnHaunchCornerWeldedEditor : UserControl,IEditorControl
    {
        ConnectionHaunchCornerWelded[] connecions;
        public BeamColumnHaunchCornerWeldedEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each editor gets its part of every selected welded corner: the column's top plate
        /// (its alignment and offset), the haunch, the column's stiffeners (held by the web plates)
        /// at the beam's top flange, its bottom flange and the haunch's flange, and the web plates.
        /// No part of the joint is a column stiffener besides these, so the Column Stiffener
        /// panel stays empty.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionHaunchCornerWelded>().ToArray();
            if (connecions.Length == 0)
                return;
            editor_topplate.SetData(connecions);
            editor_hounchsize.SetData(connecions.Select(c => c.GussetTriangle).Where(p => p != null).ToArray(),
                connecions.Select(c => c.GussetTriangleBottomPlate).Where(p => p != null).ToArray());
            var left = connecions.Select(c => c.WebPlateLeft).Where(p => p != null).ToArray();
            var right = connecions.Select(c => c.WebPlateRight).Where(p => p != null).ToArray();
            editor_stiffener_top.SetSource(left.Concat(right).ToArray(), 0);
            editor_stiffener_mid.SetSource(left.Concat(right).ToArray(), 1);
            editor_stiffener_bottom.SetSource(left.Concat(right).ToArray(), 2);
            if (left.Length > 0)
                editor_webplate_size.SetData(left, right.Length > 0 ? right : left);
        }
        public string Header => MultilanguageEditor.editor_languagestring.BeamColumnConnection_HaunchCornerWeldedEditor_Name;
    }
}
