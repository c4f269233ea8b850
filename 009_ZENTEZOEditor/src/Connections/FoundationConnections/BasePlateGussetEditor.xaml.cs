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

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for BasePlateGussetEditor.xaml
    /// </summary>
    public partial class BasePlateGussetEditor : UserControl
    {
        ConnectionCF2[] currentConnections;
        public BasePlateGussetEditor()
        {
            InitializeComponent();
           editor_gussetlong.EditorGussetActivation((o, x) =>
            {
                // Only the first connection's MainVisible is written, even when several are
                // selected. A null or empty selection does nothing.
                if (currentConnections == null || currentConnections.Length == 0) return;
                currentConnections[0].BasePlateGussetStiffener.MainVisible =checkboc_mainvisible.IsChecked==true;
                EditorServises.RequestRedraw(this, connections);

            }, "<!@=LASHTR*ATSF!PL1");
        }
        /// <summary>
        /// Setting this property runs SetData; reading it returns the array last passed in.
        /// </summary>
        public ZENTEZO.Structures.Connections.Foundations.ConnectionCF2[] connections { get=>currentConnections; set=>this.SetData(value); }

        public void SetData(ZENTEZO.Structures.Connections.Foundations.ConnectionCF2[] connections)
        {
            this.currentConnections =connections;
            // An empty array clears the child editor with null instead of indexing [0].
            if (connections.Length > 0)
            {
                editor_gussetlong.SetData(connections.Select((sa) => sa.BasePlateGussetStiffener).ToArray());
                checkboc_mainvisible.IsChecked = connections[0].BasePlateGussetStiffener.MainVisible == true;
            }
            else editor_gussetlong.SetData(null);
        }

        private void checkboc_mainvisible_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors the gusset callback. IsChecked == true treats an indeterminate checkbox as
            // false.
            if (currentConnections == null || currentConnections.Length == 0) return;
            currentConnections[0].BasePlateGussetStiffener.MainVisible = checkboc_mainvisible.IsChecked == true;
            EditorServises.RequestRedraw(this, connections);

        }
    }
}
