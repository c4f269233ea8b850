/*
 * Shows one NodePointLoad at a given location. The two-argument constructor stores the location
 * and writes it into a label. It then binds six boxes, Fx through Mz, to MultiValueProperty
 * wrappers that all share one one-element array holding the load.
 */
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Usermakros;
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
        /// <summary>
        /// Public field set only by the two-argument constructor. The parameterless constructor
        /// leaves it at its default value.
        /// </summary>
        public Vector3d Location;

        public NodeLoadEditor(NodePointLoad load, Vector3d location)
        {
            InitializeComponent();

            Location = location;
            // The label text relies on Vector3d.ToString, so its format is whatever that type
            // produces.
            label_location.Content = "Location: " + location.ToString();

            // The load's forces and moments, written to it as typed.
            var loads = new NodePointLoad[] { load };
            box_fx.DataContext = new MultiValueProperty(nameof(NodePointLoad.Fx), loads);
            box_fy.DataContext = new MultiValueProperty(nameof(NodePointLoad.Fy), loads);
            box_fz.DataContext = new MultiValueProperty(nameof(NodePointLoad.Fz), loads);
            box_mx.DataContext = new MultiValueProperty(nameof(NodePointLoad.Mx), loads);
            box_my.DataContext = new MultiValueProperty(nameof(NodePointLoad.My), loads);
            box_mz.DataContext = new MultiValueProperty(nameof(NodePointLoad.Mz), loads);
        }
    }
}
