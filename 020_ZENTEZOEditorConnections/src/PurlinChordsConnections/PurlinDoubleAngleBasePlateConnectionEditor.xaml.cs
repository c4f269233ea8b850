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

            // Only the first object is tested; an empty array returns here.
            if (!(objects.FirstOrDefault() is PurlinConnectionDoubleAngleBasePlate))
                return;


            PurlinConnectionDoubleAngleBasePlate[] connection = objects.OfType<PurlinConnectionDoubleAngleBasePlate>().ToArray();

            // All four editors read from purlinend.part, which must be set.
            angel_editor.SetSource(connection[0].purlinend.part.angleframe);
            angelbaseplate_editor.SetSource(connection[0].purlinend.part.baseplateframe);
            subframe1_bolt_property_editor.SetSource(connection[0].purlinend.part.bolt);
            // Same bolt as the line above, shown as a pattern.
            editor_boltpattern.SetSource(connection[0].purlinend.part.bolt);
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
