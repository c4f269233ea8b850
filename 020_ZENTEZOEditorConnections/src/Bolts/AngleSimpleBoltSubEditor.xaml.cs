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
        /// Binds both pattern editors to the same array: editor_v edits PatternBolt and editor_h
        /// edits FlangeBolt.
        /// </summary>
        public void SetData(BoltFrameAngel[] bolt)
        {
            editor_v.SetSource(c => c.PatternBolt, bolt);
            editor_h.SetSource(c => c.FlangeBolt, bolt);
        }
    }
}
