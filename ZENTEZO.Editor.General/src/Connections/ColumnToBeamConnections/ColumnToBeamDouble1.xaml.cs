/*
 * Editor control tagged with EditorType for ConnectionColumnToBeamDouble1. It loads its layout
 * from XAML when constructed and keeps the connection array passed to SetSource in a private
 * field.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.BeamEndPlateDescriptions;
using ZENTEZO.Editor.Connections.BasePlateDescriptions;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.ConstructionLineDescriptions;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ColumnBeam;

namespace ZENTEZO.Editor.Connections.ColumnToBeamConnections
{
    /// <summary>
    /// Interaction logic for ColumnToBeamDouble1.xaml
    /// </summary>
    [EditorType(typeof(ConnectionColumnToBeamDouble1))]
    public class ColumnToBeamDouble1  : UserControl,IEditorControl 	 
    {
        /// <summary>
        /// Stays null until SetSource runs, and again after any call whose argument list is not a
        /// ConnectionColumnToBeamDouble1[].
        /// </summary>
        ConnectionColumnToBeamDouble1[] connecions;

        public ColumnToBeamDouble1()
        {
            InitializeComponent();

        }
        public void SetSource(params object[] objects)
        {
            // The as-cast applies to the params array itself, so SetSource(arr) with arr typed
            // ConnectionColumnToBeamDouble1[] succeeds, while SetSource(a, b) builds an object[]
            // and stores null.
            this.connecions = (objects as ConnectionColumnToBeamDouble1[]);

        }

        public string Header
        {
            get;
        }
        private void savebutton_loaded(object o, RoutedEventArgs s)
        {        
        
        }

        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/ZENTEZO.Editor;component/connections/columntobeamcon/columntobeamdouble1.xaml", System.UriKind.Relative));
        }
    }
}
