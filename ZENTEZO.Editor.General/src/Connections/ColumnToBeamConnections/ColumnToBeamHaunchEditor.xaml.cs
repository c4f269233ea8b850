/*
 * Haunched column-to-beam editor tagged with EditorType for ConnectionColumnToBeamHaunch.
 * Construction loads the columntobeamhaunch XAML resource and sets the control as its own data
 * context. A later SetSource whose first argument is a ConnectionColumnToBeamHaunch[] stores that
 * array and makes it the data context instead.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.BeamEndPlateDescriptions;
using ZENTEZO.Editor.Connections.BasePlateDescriptions;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ColumnBeam;
using ZENTEZO.Structures.ConstructionLineDescriptions;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;

namespace ZENTEZO.Editor.Connections.ColumnToBeamConnections

{
    /// <summary>
    /// Interaction logic for ColumnToBeamHaunchEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionColumnToBeamHaunch))]
    public class ColumnToBeamHaunchEditor : UserControl, IEditorControl
    {
        ConnectionColumnToBeamHaunch[] connecions;

        public ColumnToBeamHaunchEditor()
        {
            InitializeComponent();

            this.DataContext = this;
        }
        public void SetSource(params object[] objects)
        {
            // Because objects is a params array, the connection array only reaches index 0 when
            // passed as one element, for example cast to object. Passed alone, it becomes objects
            // itself.
            if (objects[0] is ConnectionColumnToBeamHaunch[])
            {
                // Cast from the first argument, which the check above has shown to be a
                // ConnectionColumnToBeamHaunch[].
                this.connecions = (objects[0] as ConnectionColumnToBeamHaunch[]);
         
                this.DataContext = objects[0];
            }

        }

        public string Header
        {
            get;
        }


        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/ZENTEZO.Editor;component/connections/columntobeamcon/columntobeamhaunch.xaml", System.UriKind.Relative));
        }
    }
}
