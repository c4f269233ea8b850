/*
 * WPF user control tied to its XAML layout and registered through EditorType for
 * GeneralWeldConnection, exposing the IEditorControl members SetSource and Header.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.GeneralConnection;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.WeldedConnections
{
    /// <summary>
    /// Interaction logic for GeneralWeldConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(GeneralWeldConnection))]
    public partial class GeneralWeldConnectionEditor : UserControl, IEditorControl
    {
        GeneralWeldConnection[] connecions;
        public GeneralWeldConnectionEditor()
        {
            // Builds the controls declared in the XAML file before use.
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
        }

        public string Header => "Solid Weld Connection";
    }
}
