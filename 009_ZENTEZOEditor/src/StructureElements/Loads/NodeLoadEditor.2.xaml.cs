using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.Graphics;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for NodeLoadEditor.xaml
    /// </summary>
    public partial class NodeLoadEditor : UserControl
    {
        public NodeLoadEditor()
        {
            InitializeComponent();
        }
        public Vector3d Location;

        public NodeLoadEditor(NodePointLoad load, Vector3d location)
        {
            InitializeComponent();

            Location = location;
            label_location.Content = "Location: " + location.ToString();
        }
    }
}
