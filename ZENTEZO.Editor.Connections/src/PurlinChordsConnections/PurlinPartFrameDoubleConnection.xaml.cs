/*
 * Shows double frame-part purlin connections in an editor panel. SetSource needs the first
 * selected object to be of that type, then takes every object of that type. It collects Bolt1 and
 * Bolt2 of each, without nulls, for both the bolt property and pattern editors, and the non-null
 * frame parts for the part editor. Finally it expands every group.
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
    /// Interaction logic for PurlinPartFrameDoubleConnection.xaml
    /// </summary>
    [EditorType(typeof(PurlinConnectionDoubleFramePart))]
    public partial class PurlinPartFrameDoubleConnection : UserControl, IEditorControl
    {
        private PurlinConnectionDoubleFramePart[] connecions;

        public PurlinPartFrameDoubleConnection()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;

            // Only the first object's type is tested. A matching object later in the selection is
            // ignored if the first one differs.
            if (!(objects.FirstOrDefault() is PurlinConnectionDoubleFramePart))
                return;

            PurlinConnectionDoubleFramePart[] connections = objects.OfType<PurlinConnectionDoubleFramePart>().ToArray();

            // Both bolt editors get the connections' bolts, the part editor their frame parts.
            var bolts = connections.SelectMany(c => new[] { c.Bolt1, c.Bolt2 }).Where(b => b != null).ToArray();
            // Two connections where one bolt is null give three entries here. The list therefore
            // does not pair up with connections by index.
            this.editor_boltproperty.SetData(bolts, connections);
            this.editor_boltpattern.SetData(bolts);
            // One frame part per connection at most; nulls are removed.
            this.editor_partframe.SetData(connections.Select(c => c.PartFrame).Where(p => p != null).ToArray());


            // Every group is expanded.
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
