/*
 * WPF user control implementing IEditorControl that loads its XAML layout and reports the header
 * End Cut Weld Connection.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.WeldedConnections;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.WeldedConnections
{
    /// <summary>
    /// Interaction logic for EndCutWeldConnectionEditor.xaml
    /// </summary>
    public partial class EndCutWeldConnectionEditor : UserControl, IEditorControl
    {
        public EndCutWeldConnectionEditor()
        {
            // Builds the controls declared in the XAML file.
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
        }

        public string Header => "End Cut Weld Connection";
    }
}
