using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.GeneralConnection;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.WeldedConnections
{
    public partial class EndCutWeldConnectionEditor : UserControl, IEditorControl
    {
        public EndCutWeldConnectionEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            foreach (object o in objects)
            {
                if (o is GeneralWeldConnection[])
                {
                    // Only the first connection fills the editors. An empty array throws, and each
                    // endplate must have at least one stiffener.
                    GeneralWeldConnection connecion = ((GeneralWeldConnection[])o)[0];
                    editor_stiffener_size.SetData(connecion.Endplate1.EndPlateStiffners[0].Stiffener);
                    editor_stiffener_size2.SetData(connecion.Endplate2.EndPlateStiffners[0].Stiffener);
                    editor_webplate_size.SetData(connecion.Webplate);
                }
                // The weld array is handled separately from the connection array, and either may
                // be missing.
                if (o is Weld[])
                {
                    editor_weld.Welds = (Weld[])o;
                }

            }
        }

        public string Header { get { return "End cut general weld editor"; } }
    }
}
