using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Geometries;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Cranes;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Editor.Connections.CraneConnections
{
    /// <summary>
    /// CraneConnection2Editor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(ConnectionCrane2))]
    public partial class CraneConnection2Editor : UserControl, IEditorControl
    {
        public CraneConnection2Editor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The selected crane seats, replaced on every SetSource call.
        /// </summary>
        ConnectionCrane2[] connecions;

        public void SetSource(params object[] objects)
        {
            // The seat's bolts shown in the bolt editor; a seat whose parts were never laid out has none.
            connecions = objects.OfType<ConnectionCrane2>().ToArray();
            var bolts = connecions.SelectMany(o => new BoltConnector[] { o.Bolt1, o.Bolt2, o.Bolt }).OfType<BoltConnector>().ToArray();
            if (bolts.Length > 0)
                bolt_property_editor.SetSource(bolts);
        }

        public string Header => Properties.Resources.Header_CraneConnection;
    }
}
