/*
 * Editor for solid welded connections. SetSource stores the last SolidWeldConnection array given,
 * and sends any Weld array to the inner weld editor.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.GeneralConnection;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.WeldedConnections
{
    /// <summary>
    /// Interaction logic for SolidWeldConnection.xaml
    /// </summary>
    [EditorType(typeof(SolidWeldConnection))]
    public partial class SolidWeldConnectionEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// The last SolidWeldConnection array passed to SetSource; each new array replaces it.
        /// </summary>
        SolidWeldConnection[] connecions;

        public SolidWeldConnectionEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            foreach (object o in objects)
            {
                if (o is SolidWeldConnection[])
                {
                    connecions = ((SolidWeldConnection[])o);
                }
                // When more than one Weld array is passed, the last one is what the weld editor
                // ends up showing.
                if (o is Weld[])
                {
                    editor_weld.Welds = (Weld[])o;
                }
            }
        }

        public string Header { get { return "Solid welded connection"; } }
    }
}
