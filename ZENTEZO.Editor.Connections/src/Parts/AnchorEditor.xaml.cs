/*
 * A WPF user control whose one job is to hand a shared array of anchor bolts to its two child
 * editors. InitializeComponent in the constructor creates those named children, so SetData can
 * only run after construction.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.Anchors;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;


namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for AnchorEditor.xaml
    /// </summary>
    public partial class AnchorEditor : UserControl
    {
        public AnchorEditor()
        {
            InitializeComponent();
        }
        public void SetData(Structures.Connections.Connectors.AnchorBolts.AnchorBolt[] anchors)
        {
            // Both children get the same array reference, so they each edit the same bolts.
            editor_option.SetData(anchors);
            editor_anchorshape.SetData(anchors);
        }
    }
}
