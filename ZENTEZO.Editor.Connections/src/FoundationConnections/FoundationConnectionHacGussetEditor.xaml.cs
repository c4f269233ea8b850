/*
 * Editor control headed "Foundation" whose SetSource ignores the objects it gets. After
 * InitializeComponent it points the explorer's data context at itself so bindings resolve against
 * this control.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.Foundations;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnectionHacGussetEditor.xaml
    /// </summary>
    public partial class FoundationConnectionHacGussetEditor : UserControl, General.IEditorControl
    {
        public void SetSource(params object[] objects)
        {

        }

        public FoundationConnectionHacGussetEditor()
        {
            InitializeComponent();
            explorer.DataContext = this;

        }

        public string Header => "Foundation";


    }
}
