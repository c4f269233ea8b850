using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.Foundations;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnectionPipeGussetEditor.xaml
    /// </summary>
    public partial class FoundationConnectionPipeGussetEditor : UserControl, General.IEditorControl
    {
        /// <summary>
        /// Leaves every editor on this control without data.
        /// </summary>
        public void SetSource(params object[] objects)
        {

        }

        public FoundationConnectionPipeGussetEditor()
        {
            InitializeComponent();
            // Bindings inside the accordion resolve against this control.
            explorer.DataContext = this;

        }

        public string Header => "Foundation";


    }
}
