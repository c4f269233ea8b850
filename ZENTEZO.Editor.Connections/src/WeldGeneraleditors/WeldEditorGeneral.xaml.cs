/*
 * Shows a weld editor for a selection of welds, passing any Weld array it is given to the inner
 * weld editor.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.WeldGeneraleditors
{
    /// <summary>
    /// Interaction logic for WeldEditorGeneral.xaml
    /// </summary>
    [EditorType(typeof(Weld))]
    public partial class WeldEditorGeneral : UserControl, IEditorControl
    {
        public WeldEditorGeneral()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // Only whole Weld arrays count here; a single Weld object is skipped, and if several
            // arrays arrive the last one stays in the editor.
            foreach (object o in objects)
            {
                if (o is Weld[])
                {
                    editor_weld.Welds = (Weld[])o;
                }
            }
        }

        public string Header { get { return "Weld"; } }
    }
}
