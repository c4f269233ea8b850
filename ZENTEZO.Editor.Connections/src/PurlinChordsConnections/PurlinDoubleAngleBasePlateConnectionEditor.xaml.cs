/*
 * Fills the panel for double-angle purlin connections with a base plate. SetSource filters the
 * selection by type, then collects the angle parts, the base plates and both bolts of each
 * connection. It passes these to their editors, with the same bolt array going to the bolt
 * property and bolt pattern editors, and expands every group.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.PurlinConnections;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinDoubleAngleBasePlateConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(PurlinConnectionDoubleAngleBasePlate))]
    public partial class PurlinDoubleAngleBasePlateConnectionEditor : UserControl, IEditorControl
    {
        public PurlinDoubleAngleBasePlateConnectionEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;
            var connections = objects.OfType<PurlinConnectionDoubleAngleBasePlate>().ToArray();
            if (connections.Length == 0)
                return;
            // The angles are found by type among each connection's Parts. A connection can
            // therefore add any number of angles, including none, so the count need not match the
            // connections.
            angel_editor.SetData(connections.SelectMany(o => o.Parts.OfType<Structures.Connections.ConnectionParts.Angles.PartAngleAsık>()).ToArray());
            // One base plate per connection, in selection order.
            angelbaseplate_editor.SetData(connections.Select(o => o.BasePlate).ToArray());
            // BoltSub1 then BoltSub2 of each connection, two entries per connection.
            var bolts = connections.SelectMany(o => new[] { o.BoltSub1, o.BoltSub2 }).ToArray();
            subframe1_bolt_property_editor.SetSource(bolts);
            editor_boltpattern.SetData(bolts);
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
