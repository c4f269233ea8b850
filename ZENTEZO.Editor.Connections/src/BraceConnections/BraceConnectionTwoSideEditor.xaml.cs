/*
 * Shows the brace plate of a two-sided brace connection in an editor panel. SetSource clears the
 * explorer's selection, checks the first selected object, and passes that connection's brace plate
 * to plate_editor; Header takes the panel title from resources.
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

namespace ZENTEZO.Editor.Connections.BraceConnections
{
    /// <summary>
    /// Interaction logic for BraceConnectionTwoSideEditor.xaml
    /// </summary>
    [EditorType(typeof(BraceConnectionTwoSide))]
    public partial class BraceConnectionTwoSideEditor : UserControl, IEditorControl
    {
        public BraceConnectionTwoSideEditor()
        {
            InitializeComponent();
        }

        // EditorControl
        public void SetSource(params object[] objects)
        {
            explorer.SelectedItem = null;

            // Only the first object is checked and edited. An empty array gives null from
            // FirstOrDefault, which fails the type test, so the method returns with the selection
            // cleared and the plate editor left as it was.
            if (!(objects.FirstOrDefault() is BraceConnectionTwoSide))
                return;

            BraceConnectionTwoSide connection = (BraceConnectionTwoSide)objects[0];

            // The single plate is wrapped in a one-element array for SetData.
            plate_editor.SetData(new[] { connection.BracePlate });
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
