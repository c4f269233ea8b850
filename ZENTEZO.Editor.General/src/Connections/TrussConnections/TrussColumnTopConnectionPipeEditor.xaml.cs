/*
 * WPF user control tied to its XAML layout and registered through EditorType for the single type
 * TrussColumnTopConnectionPipe, exposing the IEditorControl members SetSource and Header.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopConnectionPipeEditor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTopConnectionPipe))]
    public partial class TrussColumnTopConnectionPipeEditor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionPipeEditor()
        {
            // Builds the controls declared in the XAML file before use.
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
        }

        public string Header => "Truss Column One Top Connection";
    }
}
