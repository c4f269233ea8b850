/*
 * Shows a steel beam base plate connection on concrete in an editor panel. SetSource tests the
 * type of the first selected object and builds an array of all matching ones, but every editor
 * reads only the first connection. The anchor's shape, size and pattern go to their editors and
 * the first base plate to the plate editor. The explorer then selects the plate editor's item and
 * expands all groups.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.SteelConcreteConnections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;

namespace ZENTEZO.Editor.Connections.SteelBeamsConcreteConnections
{
    /// <summary>
    /// Interaction logic for SteelBeamBaseplateConnection1.xaml
    /// </summary>
    public partial class SteelBeamBaseplateConnection : UserControl, IEditorControl
    {

        public SteelBeamBaseplateConnection()
        {
            InitializeComponent();
            
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            
            explorer.SelectedItem = null;

            // An empty selection or a first object of another type returns at once, after clearing
            // the explorer's selection.
            if (!(objects.FirstOrDefault() is SteelBeamBaseConcreteConnection))
                return;

            // The array holds every matching object. Because the first object passed the test,
            // connections[0] exists.
            SteelBeamBaseConcreteConnection[] connections = objects.OfType<SteelBeamBaseConcreteConnection>().ToArray();

            // Shape, size and pattern all come from the same anchor of the first connection.
            editor_anchorshape.SetSource(connections[0].anchor.Anchorshape);
            
            editor_anchorsize.SetSource(connections[0].anchor.Anchorsize);
            
            editor_anchorpattern.SetSource(connections[0].anchor.Anchorpattern);

            // Only the first entry of the baseplate collection is edited.
            editor_baseplate.SetSource(connections[0].baseplate[0]);
            // The item is selected before expanding, so the base plate group is the one left
            // selected.
            explorer.SelectedItem = editor_baseplate.spear_explorer;
            explorer.ExpandAllItems();
        }


        public string Header
        {
            get
            {
                return "";
            }

        }
    }
}
