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
    public partial class PurlinDoubleCleatConnectionEditor : UserControl, IEditorControl
    {


        public PurlinDoubleCleatConnectionEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            // Cleared before the type check, so a rejected selection leaves nothing selected.
            explorer.SelectedItem = null;

            // Only the first object is tested; further selected connections are never edited.
            if (!(objects.FirstOrDefault() is PurlinConnectionDoubleCleat))
                return;


            PurlinConnectionDoubleCleat[] connection = objects.OfType<PurlinConnectionDoubleCleat>().ToArray();

            // The cleat frame comes from purlinend.part, but the bolt comes from the connection
            // itself.
            cleat_editor.SetSource(connection[0].purlinend.part.cleatframe);
            // This panel has no pattern editor, so only the general bolt properties are shown.
            subframe1_bolt_property_editor.SetSource(connection[0].bolt);

            explorer.SelectedItem = cleat_editor.spear_explorer;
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
