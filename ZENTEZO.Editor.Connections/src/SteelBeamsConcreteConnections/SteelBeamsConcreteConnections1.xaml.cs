/*
 * Edits steel beam to concrete connections from the selection. SetSource checks the first object's
 * type and keeps every matching connection in a field. It passes their non-null anchors to the
 * pattern, shape and size editors, and their non-null end plates and concrete-side plates to two
 * plate editors. CutOfSetProperty is a plain property over a private field, and Header returns a
 * fixed title.
 */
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
using ZENTEZO.Structures.Connections.Connectors;

namespace ZENTEZO.Editor.Connections.SteelBeamsConcreteConnections
{
    /// <summary>
    /// Interaction logic for SteelBeamsConcreteConnections1.xaml
    /// </summary>
    [EditorType(typeof(SteelBeamConcreteConnection1))]
    public partial class SteelBeamsConcreteConnections1 : UserControl, IEditorControl
    {
        /// <summary>
        /// Replaced on each SetSource call that passes the first-object check. Before any such call
        /// it is null.
        /// </summary>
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

            if (!(objects.FirstOrDefault() is SteelBeamConcreteConnection1))
                return;

            // All matching objects are kept, not just the first, so every editor can work on
            // several connections.
            connecions = objects.OfType<SteelBeamConcreteConnection1>().ToArray();

            // Every editor edits that part of each selected connection: the anchors holding the
            // plate on the concrete element, the beam's end plate and the plate on the concrete.
            var anchors = connecions.Select(c => c.Anchor).Where(a => a != null).ToArray();
            // Cast throws InvalidCastException if any anchor is not an ILinearBoltAnchor.
            this.editor_anchorpattern.SetData(anchors.Cast<ILinearBoltAnchor>().ToArray());
            // The shape and size editors also get the raw selection objects, not only the filtered
            // connections.
            this.editor_anchorshape.SetData(anchors, objects);
            this.editor_anchorsize.SetData(anchors, objects);
            // Nulls are removed, so fewer plates than connections may reach each editor.
            endplateeditor.SetData(connecions.Select(c => c.EndPlate).Where(p => p != null).ToArray());
            endplateconcreteeditor.SetData(connecions.Select(c => c.EndPlateConcrete).Where(p => p != null).ToArray());

            explorer.ExpandAllItems();
        }

        /// <summary>
        /// Gets and sets field p directly, with no checks and no change notification.
        /// </summary>
        public MultiValueProperty CutOfSetProperty
        {
            get
            {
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

                // A fixed literal title, not a resource.
                return "connextions section";
            }

        }

        



    }
}
