using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.PurlinConnections;
using ZENTEZO.Structures.Connections.SteelConcreteConnections;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinAngleConnectionBoltedEditor.xaml
    /// </summary>
    [EditorType(typeof(PurlinConnectionAngleBolt))]
    public partial class PurlinAngleConnectionBoltedEditor : UserControl, IEditorControl
    {
        private PurlinConnectionAngleBolt[] connecions;

        public PurlinAngleConnectionBoltedEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {

            // Cleared first, so a rejected selection leaves no item selected in the accordion.
            explorer.SelectedItem = null;

            // A null objects array makes FirstOrDefault throw; an empty one returns here.
            if (!(objects.FirstOrDefault() is PurlinConnectionAngleBolt))
                return;

            PurlinConnectionAngleBolt[] connections = objects.OfType<PurlinConnectionAngleBolt>().ToArray();

            // Requires purlinend and its purlinpart, since the angle frame and bolt both come from
            // that part.
            angel_editor.SetSource(connections[0].purlinend.purlinpart.angleframe);
            subframe1_bolt_property_editor.SetSource(connections[0].purlinend.purlinpart.bolt);
            // Both bolt editors get the same bolt: one for its general properties, one for its
            // pattern.
            editor_boltpattern.SetSource(connections[0].purlinend.purlinpart.bolt);
            explorer.SelectedItem = angel_editor.spear_explorer;
            // Expands every group after the angle item is selected.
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
