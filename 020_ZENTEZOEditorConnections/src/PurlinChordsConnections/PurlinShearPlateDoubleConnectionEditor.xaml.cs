using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;

using ZENTEZO.Structures.Connections.PurlinConnections;

using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.PurlinChordsConnections
{
    /// <summary>
    /// Interaction logic for PurlinShearPlateDoubleConnectionEditor.xaml
    /// </summary>
    public partial class PurlinShearPlateDoubleConnectionEditor : UserControl, IEditorControl
    {

        public PurlinShearPlateDoubleConnectionEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;

            // Only the first object is tested; further selected connections are never edited.
            if (!(objects.FirstOrDefault() is PurlinConnectionDoubleShearPlateBolt))
                return;



            PurlinConnectionDoubleShearPlateBolt[] connections = objects.OfType<PurlinConnectionDoubleShearPlateBolt>().ToArray();

                this.angel_editor.SetSource(connections[0].purlinend.part.plateframe);
            // The bolt is reached through the plate frame, so plateframe and its part must be set.
            this.subframe1_bolt_property_editor.SetSource(connections[0].purlinend.part.plateframe.part.bolt);
            // Same bolt as the line above, edited as a pattern.
            this.editor_boltpattern.SetSource(connections[0].purlinend.part.plateframe.part.bolt);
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
