using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;


namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for CleatEditor.xaml
    /// </summary>
    public partial class CleatEditor : UserControl
    {
        public CleatEditor()
        {
            // Creates the size boxes, editör_material, thiscknes and checkbox_changedirection,
            // none of which exist before this call.
            InitializeComponent();
        }
        public void SetData(Structures.Connections.ConnectionParts.Others.Cleat[] cleats)
        {
        }
    }
}
