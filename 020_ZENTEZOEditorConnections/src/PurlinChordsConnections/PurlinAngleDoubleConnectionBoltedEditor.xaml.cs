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
    /// Interaction logic for PurlinAngleDoubleConnectionBoltedEditor.xaml
    /// </summary>
    public partial class PurlinDoubleAngleConnectionBoltEditor : UserControl, IEditorControl
    {
        public PurlinDoubleAngleConnectionBoltEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;

            // Only the first object is tested; further selected connections are never edited.
            if (!(objects.FirstOrDefault() is PurlinConnectionDoubleAngleBolt))
                return;


            PurlinConnectionDoubleAngleBolt[] connection = objects.OfType<PurlinConnectionDoubleAngleBolt>().ToArray();

            // Parts are read through purlinend.part here, not purlinend.purlinpart as in the
            // single-angle editor.
            angel_editor.SetSource(connection[0].purlinend.part.angleframe);
            subframe1_bolt_property_editor.SetSource(connection[0].purlinend.part.bolt);
            // Same bolt as the line above, edited as a pattern.
            editor_boltpattern.SetSource(connection[0].purlinend.part.bolt);
            explorer.SelectedItem = angel_editor.spear_explorer;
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
