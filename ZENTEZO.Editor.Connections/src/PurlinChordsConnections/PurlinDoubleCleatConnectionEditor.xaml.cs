/*
 * Edits double cleat purlin connections, both the plain and the bolted kind, from the selection.
 * SetSource keeps only those two kinds through their shared base type. It gathers the cleat parts
 * of each for the cleat editor and the flattened bolts for the bolt property editor, which also
 * receives the connections. It then expands all groups.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.SteelConcreteConnections;
using ZENTEZO.Structures.Usermakros;
namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinDoubleCleatConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(PurlinConnectionDoubleCleatPlate), typeof(PurlinConnectionDoubleCleatPlateBolt))]
    public partial class PurlinDoubleCleatConnectionEditor : UserControl, IEditorControl
    {


        public PurlinDoubleCleatConnectionEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;

            // The double cleat connections of the selection, with or without bolts.
            PurlinDoubleConnectionBase[] connection = objects.OfType<PurlinDoubleConnectionBase>().Where(c => c is PurlinConnectionDoubleCleatPlate || c is PurlinConnectionDoubleCleatPlateBolt).ToArray();
            // An empty selection, or one with neither kind, returns with the editors left as they
            // were.
            if (connection.Length == 0)
                return;

            // The cleats are the connections' cleat parts, the bolts their bolt connectors.
            cleat_editor.SetData(connection.SelectMany(c => c.Parts.OfType<Structures.Connections.ConnectionParts.Others.Cleat>()).ToArray());
            // Bolts are flattened across connections, so the count is the sum of each connection's
            // Bolts. The connection array is passed as the second argument next to them.
            subframe1_bolt_property_editor.SetData(connection.SelectMany(c => c.Bolts).ToArray(), connection);

            explorer.ExpandAllItems();
        }
        public string Header
        {
            get
            {

                return "Element property";
            }

        }
    }
}
