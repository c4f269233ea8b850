using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;


namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for BaseShearFrameEditor.xaml
    /// </summary>
    public partial class BaseShearFrameEditor : UserControl
    {
        public BaseShearFrameEditor()
        {
            // Must run first. It creates editor_L, the offset boxes, checkbox_visible and
            // editor_section from the XAML.
            InitializeComponent();
        }
        
        public void SetData(Structures.Connections.ConnectionParts.Others.FoundationShearFrame[] foundshearframes)
        {
        }
        
    }
}
