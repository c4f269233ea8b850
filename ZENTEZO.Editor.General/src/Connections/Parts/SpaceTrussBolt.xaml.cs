/*
 * A WPF user control that loads its XAML markup through InitializeComponent and takes an array of
 * TrussJointSphereBolt objects through SetData.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts;
using System.Windows;
using System.Windows.Controls;


namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class SpaceTrussBolt : UserControl
    {
        public SpaceTrussBolt()
        {
            InitializeComponent();
        }


        public void SetData(TrussJointSphereBolt[] spheres)
        {
        }
    }
}
