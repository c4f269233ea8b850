/*
 * Editor for general welded connections. SetSource keeps the last GeneralWeldConnection array it
 * sees and passes any Weld array on to the inner weld editor.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.GeneralConnection;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.WeldedConnections
{
    /// <summary>
    /// Interaction logic for GeneralWeldConnection.xaml
    /// </summary>
    [EditorType(typeof(GeneralWeldConnection))]
    public partial class GeneralWeldConnectionEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Holds the most recent GeneralWeldConnection array given to SetSource.
        /// </summary>
        GeneralWeldConnection[] connecions;

        public GeneralWeldConnectionEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            foreach (object o in objects)
            {
                // Only an array matches; a single connection object passed alone is ignored.
                if (o is GeneralWeldConnection[])
                {
                    connecions = ((GeneralWeldConnection[])o);
                }
                if (o is Weld[])
                {
                    editor_weld.Welds = (Weld[])o;
                }
            }
        }

        public string Header { get { return "General welded connection"; } }
    }
}
