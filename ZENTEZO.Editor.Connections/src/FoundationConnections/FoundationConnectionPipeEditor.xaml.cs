/*
 * Editor control registered for ConnectionCFCircle with the header "Foundation". SetSource accepts
 * source objects but does nothing with them. The constructor loads the XAML and makes the control
 * the explorer's data context.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.Foundations;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnectionPipeEditor.xaml
    /// </summary>

    [ZENTEZO.Editor.General.EditorTypeAttribute(typeof(ConnectionCFCircle))]
    public partial class FoundationConnectionPipeEditor : UserControl , General.IEditorControl
    {
        private ConnectionCFCircle[] connecions;

        public void SetSource(params object[] objects)
        {
          
        }

        public FoundationConnectionPipeEditor()
        {
            InitializeComponent();
            explorer.DataContext = this;

        }

        public string Header => "Foundation";


    }
}
