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
        /// Holds one slot per selected object and is replaced on every SetSource call.
        /// </summary>
        ConnectionCrane2[] connecions;

        /// <summary>
        /// Builds a new array the length of objects with every slot null. An empty selection gives
        /// an empty array.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = new ConnectionCrane2[objects.Length];
        }

        public string Header => Properties.Resources.Header_CraneConnection;
    }
}
