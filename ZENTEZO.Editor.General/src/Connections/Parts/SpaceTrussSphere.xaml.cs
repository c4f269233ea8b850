/*
 * A WPF user control that loads its XAML markup through InitializeComponent and takes an array of
 * TrussJointSphere objects through SetData.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts;
using System.Windows;
using System.Windows.Controls;


namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class SpaceTrussSphere : UserControl
    {
        public SpaceTrussSphere()
        {
            InitializeComponent();
        }


        public void SetData(TrussJointSphere[] spheres)
        {
        }
    }
}
