/*
 * Shows frame-part purlin connections in an editor panel. SetSource first checks the type of the
 * first selected object, then gathers every connection of that type. It passes their non-null
 * bolts to both the bolt property and bolt pattern editors, and their non-null frame parts to the
 * part editor, before expanding all groups.
 */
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

            // The first object decides. If it is another type, nothing is shown even when later
            // objects match. If it matches, every matching object in the selection is edited.
            if (!(objects.FirstOrDefault() is PurlinConnectionFramePart))
                return;

            PurlinConnectionFramePart[] connections = objects.OfType<PurlinConnectionFramePart>().ToArray();

            // Both bolt editors get the connections' bolts, the part editor their frame parts.
            var bolts = connections.Select(c => c.Bolt).Where(b => b != null).ToArray();
            // Null bolts were filtered out, so bolts can be shorter than connections and bolts[i]
            // need not belong to connections[i].
            this.editor_boltproperty.SetData(bolts, connections);
            this.editor_boltpattern.SetData(bolts);
            // Null frame parts are dropped in the same way, so this array may also be shorter than
            // connections.
            this.editor_partframe.SetData(connections.Select(c => c.PartFrame).Where(p => p != null).ToArray());


            // Every group is expanded.
            explorer.ExpandAllItems();
        }



    /// <summary>
    /// The title is a fixed string, not taken from resources.
    /// </summary>
    public string Header
        {
            get
            {

                return "Element property";
            }

        }
    }
}
