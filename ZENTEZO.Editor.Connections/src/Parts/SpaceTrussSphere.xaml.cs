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
        /// The box shows the spheres' value and writes an edit to all of them.
        /// </summary>
        public void SetData(TrussJointSphere[] spheres)
        {
            this.DataContext = spheres;
            if (spheres == null || spheres.Length == 0)
                return;
            // The spheres' diameter.
            textbox_sphered.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussJointSphere, float>(spheres, s => s.D).ToBinding());
        }


       
    }
}
