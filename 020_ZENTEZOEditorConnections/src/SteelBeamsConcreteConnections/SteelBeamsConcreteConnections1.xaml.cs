using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.SteelConcreteConnections;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.SteelBeamsConcreteConnections
{
    /// <summary>
    /// Interaction logic for SteelBeamsConcreteConnections1.xaml
    /// </summary>
    [EditorType(typeof(SteelBeamConcreteConnection1))]
    public partial class SteelBeamsConcreteConnections1 : UserControl, IEditorControl
    {
        private SteelBeamConcreteConnection1[] connecions;
        private MultiValueProperty p;

        public SteelBeamsConcreteConnections1()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;

            // Only the first object is tested; later objects of other types are dropped by OfType
            // below.
            if (!(objects.FirstOrDefault() is SteelBeamConcreteConnection1))
                return;

            SteelBeamConcreteConnection1[] connections = objects.OfType<SteelBeamConcreteConnection1>().ToArray();

            // Further selected connections are ignored, and every editor edits connections[0].
            this.editor_anchorpattern.SetSource(connections[0].anchor.Anchorpattern);
            this.editor_anchorshape.SetSource(connections[0].anchor.Anchorshape);
            this.editor_anchorsize.SetSource(connections[0].anchor.Anchorsize);
            endplateeditor.SetSource(connections[0].endPlate);
            // baseplate goes to the concrete-side end plate editor, and endPlate to the other.
            endplateconcreteeditor.SetSource(connections[0].baseplate);

            // The steel-side end plate item is selected, then every group is expanded.
            explorer.SelectedItem = endplateeditor.spear_explorer;
            explorer.ExpandAllItems();
        }

        public MultiValueProperty CutOfSetProperty
        {
            get
            {
                // Plain storage: returns the last value assigned, or null until one is set.
                return this.p;
            }
            set
            {
                this.p = value;
            }
        }

        public string Header
        {
            get
            {

                // Null when no translation is current.
                return GetCurrentTranslation()?.NAME_CONN_ENDPLATE;
            }

        }

        



    }
}
