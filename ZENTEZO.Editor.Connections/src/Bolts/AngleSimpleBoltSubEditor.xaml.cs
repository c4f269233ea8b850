using System.Windows.Controls;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for AngleSimpleBoltSubEditor.xaml
    /// </summary>
    public partial class AngleSimpleBoltSubEditor : UserControl
    {
        public AngleSimpleBoltSubEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds both pattern editors to the same array: editor_v edits the angles' bolt rows
        /// along the leg and editor_h across it.
        /// </summary>
        public void SetData(BoltFrameAngel[] bolt)
        {
            editor_v.Init(bolt);
            editor_h.Init(bolt);
        }
    }
}
