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
    /// CraneConnection1.xaml の相互作用ロジック
    /// </summary>
    public partial class CraneConnection1 : Window, IEditorWindow
    {
        /// <summary>
        /// Unlike CraneConnection1Editor, this window carries no EditorType attribute and no
        /// Header.
        /// </summary>
        public CraneConnection1()
        {
            InitializeComponent();
        }

        ConnectionCrane1[] connecions;

        public void SetSource(params object[] objects)
        {
            // The seat's bolts shown in the bolt editor; a seat whose parts were never laid out has none.
            connecions = objects.OfType<ConnectionCrane1>().ToArray();
            var bolts = connecions.Select(o => o.Bolt).OfType<BoltConnector>().ToArray();
            if (bolts.Length > 0)
                bolt_property_editor.SetSource(bolts);
        }
    }

    /// <summary>
    /// CraneConnection1Editor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(ConnectionCrane1))]
    public partial class CraneConnection1Editor : UserControl, IEditorControl
    {
        public CraneConnection1Editor()
        {
            InitializeComponent();
        }

        ConnectionCrane1[] connecions;

        public void SetSource(params object[] objects)
        {
            // The seat's bolts shown in the bolt editor; a seat whose parts were never laid out has none.
            connecions = objects.OfType<ConnectionCrane1>().ToArray();
            var bolts = connecions.Select(o => o.Bolt).OfType<BoltConnector>().ToArray();
            if (bolts.Length > 0)
                bolt_property_editor.SetSource(bolts);
        }

        public string Header => Properties.Resources.Header_CraneConnection;
    }

    /// <summary>
    /// CraneConnection2.xaml の相互作用ロジック
    /// </summary>
    public partial class CraneConnection2 : Window, IEditorWindow
    {
        /// <summary>
        /// Like CraneConnection1, this window has no EditorType attribute or Header, unlike
        /// CraneConnection2Editor.
        /// </summary>
        public CraneConnection2()
        {
            InitializeComponent();
        }

        ConnectionCrane2[] connecions;

        public void SetSource(params object[] objects)
        {
            // The seat's bolts shown in the bolt editor; a seat whose parts were never laid out has none.
            connecions = objects.OfType<ConnectionCrane2>().ToArray();
            var bolts = connecions.SelectMany(o => new BoltConnector[] { o.Bolt1, o.Bolt2, o.Bolt }).OfType<BoltConnector>().ToArray();
            if (bolts.Length > 0)
                bolt_property_editor.SetSource(bolts);
        }
    }
}
