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

            // The location is formatted in the editor's length unit, so the label follows the unit
            // set on StructureEditor.
            label_location.Content = "Location: " + location.ToFormatedString(StructureEditor.EditorStructureUnit.Length);
        }
    }
}
