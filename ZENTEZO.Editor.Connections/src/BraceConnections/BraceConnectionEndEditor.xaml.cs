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
    [EditorType(typeof(BraceConnectionEnd), typeof(BraceConnectionEndPipe), typeof(BraceConnectionTwoFrame), typeof(BraceConnectionTwoFrameWelded))]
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

            // Only objects[0] is edited; any further selected objects are ignored. A brace end on
            // a pipe, and the two-frame kinds (brace ends), hold the same gusset. FirstOrDefault yields null for an empty array, which
            // fails both type tests and returns.
            var first = objects.FirstOrDefault();
            if (first is BraceConnectionEnd connection)
                plate_editor.SetData(connection.BracePlate);
            else if (first is BraceConnectionEndPipe pipeconnection)
                plate_editor.SetData(pipeconnection.BracePlate);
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
