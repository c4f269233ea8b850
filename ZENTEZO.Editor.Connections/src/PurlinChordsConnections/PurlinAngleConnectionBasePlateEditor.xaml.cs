/*
 * Fills the panel for purlin angle connections that have a base plate, using every such connection
 * in the selection. SetSource drops other objects by type and hands the angles and base plates to
 * their editors. It gives one bolt array to both the bolt property editor and the bolt pattern
 * editor, then expands every explorer group.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinAngleConnectionBasePlateEditor.xaml
    /// </summary>
    [EditorType(typeof(PurlinConnectionAngleBasePlate))]
    public partial class PurlinAngleConnectionBasePlateEditor : UserControl, IEditorControl
    {
        private PurlinConnectionAngleBasePlate[] connecions;

        public PurlinAngleConnectionBasePlateEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;
            // Objects of any other type are dropped. If none remain, the sub-editors keep whatever
            // they showed before.
            var connections = objects.OfType<PurlinConnectionAngleBasePlate>().ToArray();
            if (connections.Length == 0)
                return;
            // Each connection gives exactly one angle, so the angle array lines up with
            // connections in selection order.
            angel_editor.SetData(connections.SelectMany(o => new[] { o.angel }).ToArray());
            angelbaseplate_editor.SetData(connections.Select(o => o.BasePlate).ToArray());
            // Each connection gives its one Bolt with no null filtering, so bolts[i] belongs to
            // connections[i].
            var bolts = connections.SelectMany(o => new[] { o.Bolt }).ToArray();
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
