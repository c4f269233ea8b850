/*
 * Editor for welded haunch connections, tagged with EditorType for
 * ConnectionColumnToBeamHaunchWelded. Its constructor loads the XAML and binds the control to
 * itself. SetSource swaps in a ConnectionColumnToBeamHaunchWelded[] as field value and data
 * context when one arrives as the first argument.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Editor.Connections.ColumnToBeamConnections

{
    /// <summary>
    /// Interaction logic for ColumnToBeamHaunchWeldedEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionColumnToBeamHaunchWelded))]
    public class ColumnToBeamHaunchWeldedEditor : UserControl, IEditorControl
    {
        ConnectionColumnToBeamHaunchWelded[] connecions;

        public ColumnToBeamHaunchWeldedEditor()
        {
            InitializeComponent();

            this.DataContext = this;
        }
        public void SetSource(params object[] objects)
        {
            // A null argument list throws NullReferenceException and an empty one throws
            // IndexOutOfRangeException. Any other type falls through with the constructor's data
            // context kept.
            if (objects[0] is ConnectionColumnToBeamHaunchWelded[])
            {
                // Cast from the first argument, which the check above has shown to be a
                // ConnectionColumnToBeamHaunchWelded[].
                this.connecions = (objects[0] as ConnectionColumnToBeamHaunchWelded[]);
            
                this.DataContext = objects[0];
            }

        }

        public string Header
        {
            get;
        }

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/ZENTEZO.Editor;component/connections/columntobeamcon/columntobeamhaunchwelded.xaml", System.UriKind.Relative));
        }
    }
}
