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

            // Empty or foreign selections return with nothing selected in the accordion.
            if (!(objects.FirstOrDefault() is PurlinConnectionAngleBasePlate))
                return;

            // Only connections[0] is used, and it is the same object as objects[0].
            PurlinConnectionAngleBasePlate[] connections = objects.OfType<PurlinConnectionAngleBasePlate>().ToArray();

            // The bolt is taken from the connection itself, not from a purlin part.
            subframe1_bolt_property_editor.SetSource(connections[0].bolt);
            // Same bolt as above; this editor shows its pattern.
            editor_boltpattern.SetSource(connections[0].bolt);
            explorer.SelectedItem = angel_editor.spear_explorer;
            explorer.ExpandAllItems();
        }
        
        public string Header
        {
            get
            {

                // Null when no translation is current.
                return GetCurrentTranslation()?.NAME_CONN_PURLINANGLE;
            }

        }

    }
}
