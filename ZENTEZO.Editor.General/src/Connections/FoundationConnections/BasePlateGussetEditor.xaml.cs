/*
 * Edits the long foundation stiffeners and the main gusset visibility of a set of ConnectionCF2
 * column bases. SetData stores the array and passes every PartFoundationStiffnerUzun found in any
 * of the connections to the nested stiffener editor. It also reads the checkbox state from the
 * first connection. The checkbox click writes the state back to that same first connection and
 * asks for a redraw.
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
    /// Interaction logic for BasePlateGussetEditor.xaml
    /// </summary>
    public partial class BasePlateGussetEditor : UserControl
    {
        ConnectionCF2[] currentConnections;
        public BasePlateGussetEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Setting this property goes through SetData, so it refreshes the nested editor and the
        /// checkbox as well as the field.
        /// </summary>
        public ZENTEZO.Structures.Connections.Foundations.ConnectionCF2[] connections { get=>currentConnections; set=>this.SetData(value); }

        public void SetData(ZENTEZO.Structures.Connections.Foundations.ConnectionCF2[] connections)
        {
            this.currentConnections =connections;
            // With an empty array the stiffener editor is given null, and the checkbox keeps
            // whatever state it had before.
            if (connections.Length > 0)
            {
                editor_gussetlong.SetData(connections.SelectMany(c => c.GetAllElements().OfType<PartFoundationStiffnerUzun>()).ToArray());
                checkboc_mainvisible.IsChecked = connections[0].MainGussetVisible;
            }
            else editor_gussetlong.SetData(null);
        }

        private void checkboc_mainvisible_Click(object sender, RoutedEventArgs e)
        {
            if (currentConnections == null || currentConnections.Length == 0) return;
            // Only the first connection is written, matching SetData, which reads the flag from
            // the first connection alone.
            currentConnections[0].MainGussetVisible = checkboc_mainvisible.IsChecked == true;
            EditorServises.RequestRedraw(this, connections);

        }
    }
}
