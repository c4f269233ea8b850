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
    /// Interaction logic for PurlinDoubleAngleConnectionEditor.xaml
    /// </summary>
    public partial class PurlinDoubleAngleConnectionEditor : UserControl, IEditorControl
    {

        public PurlinDoubleAngleConnectionEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {

            // Cleared first, so a rejected selection leaves nothing selected.
            explorer.SelectedItem = null;

            // A null first entry or an empty array fails this test and returns.
            if (!(objects.FirstOrDefault() is PurlinConnectionDoubleAngle))
                return;


            PurlinConnectionDoubleAngle[] connection = objects.OfType<PurlinConnectionDoubleAngle>().ToArray();

            // The angle frame is read straight from purlinend, while the bolt comes from the
            // connection.
            angel_editor.SetSource(connection[0].purlinend.angleframe);
            subframe1_bolt_property_editor.SetSource(connection[0].bolt);
            // Same bolt as the line above, edited as a pattern.
            editor_boltpattern.SetSource(connection[0].bolt);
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
