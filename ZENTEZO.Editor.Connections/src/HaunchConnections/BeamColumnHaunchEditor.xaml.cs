/*
 * Editor control for a haunch group connection. When the first source object is a
 * ConnectionHaunch2, it hands that object to the bolt editor. The explorer binds to this control
 * for its Header.
 */
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnHaunchEditor.xaml
    /// </summary>
    public partial class BeamColumnHaunchEditor : UserControl , General.IEditorControl
    {
        public void SetSource(params object[] objects)
        {
            // Any other type leaves the bolt editor with whatever connection it held before. An
            // empty argument list makes First throw.
            if (objects.First() is ConnectionHaunch2 c) bolt_editor.cn = c;
        }
        public BeamColumnHaunchEditor()
        {
            InitializeComponent();
            this.explorer.DataContext = this;
        }

        public string Header => "Group Connection";
    }
}
