using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Geometries;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Cranes;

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

        /// <summary>
        /// Replaces the array with one null slot per object; zero objects give an empty array.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = new ConnectionCrane1[objects.Length];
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

        /// <summary>
        /// Sizes the array the same way as the window does: a new array with every slot null.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = new ConnectionCrane1[objects.Length];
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
            connecions = new ConnectionCrane2[objects.Length];
        }
    }
}
