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



        /// <summary>
        /// The selected spheres as an array are the DataContext for the XAML bindings.
        /// </summary>
        public void SetData(TrussJointSphere[] spheres)
        {
            this.DataContext = spheres;
        }


       
    }
}
