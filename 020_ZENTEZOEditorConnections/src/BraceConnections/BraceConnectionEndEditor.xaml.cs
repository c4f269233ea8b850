using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.SteelConcreteConnections;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.BraceConnections
{
    /// <summary>
    /// Interaction logic for BraceConnectionEndEditor.xaml
    /// </summary>
    [EditorType(typeof(BraceConnectionEnd))]
    public partial class BraceConnectionEndEditor : UserControl, IEditorControl
    {
       


        public BraceConnectionEndEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            // Reset first, so a rejected selection leaves nothing selected. plate_editor keeps its
            // previous source.
            explorer.SelectedItem = null;

            // FirstOrDefault yields null for an empty array, which fails the type test and
            // returns.
            if (!(objects.FirstOrDefault() is BraceConnectionEnd))
                return;

            // Only objects[0] is edited; any further selected objects are ignored.
            BraceConnectionEnd connection = (BraceConnectionEnd)objects[0];

            plate_editor.SetData(connection.BracePlate);
        }

        public string Header
        {
            get
            {

                return Properties.Resources.Header_Brace;
            }

        }





    }
}
