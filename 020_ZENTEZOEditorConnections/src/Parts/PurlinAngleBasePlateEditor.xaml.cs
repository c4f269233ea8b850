using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;


namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for PurlinAngleBasePlateEditor.xaml
    /// </summary>
    public partial class PurlinAngleBasePlateEditor : UserControl
    {
        public PurlinAngleBasePlateEditor()
        {
            // Creates the textbox_b1, textbox_b2, textbox_h1, textbox_t and
            // checkbox_changedirection fields, which are null before this call.
            InitializeComponent();
        }
        public void SetData(Structures.Connections.ConnectionParts.Others.PurlinAngleBasePlate[] cleats)
        {
        }
    }
}
