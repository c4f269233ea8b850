using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Connections;

using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.PurlinConnections;

using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinPartFrameConnection.xaml
    /// </summary>
    [EditorType(typeof(PurlinConnectionFramePart))]
    public partial class PurlinPartFrameConnection : UserControl, IEditorControl
    {
        private PurlinConnectionFramePart[] connecions;

        public PurlinPartFrameConnection()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;

            // Only the first object is tested; an empty array returns here.
            if (!(objects.FirstOrDefault() is PurlinConnectionFramePart))
                return;

            PurlinConnectionFramePart[] connections = objects.OfType<PurlinConnectionFramePart>().ToArray();

            // Both bolt editors get the connection's own bolt.
            this.editor_boltproperty.SetSource(connections[0].bolt);
            this.editor_boltpattern.SetSource(connections[0].bolt);

            // Requires purlinend and its purlinpart to be set.
            this.editor_partframe.SetSource(connections[0].purlinend.purlinpart.partframe);


            // The frame item is selected, then every group is expanded.
            explorer.SelectedItem = editor_partframe.plate_explorer;
            explorer.ExpandAllItems();
        }



    public string Header
        {
            get
            {

                // Fixed text, not taken from the current translation.
                return "Element property";
            }

        }
    }
}
