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



        /// <summary>
        /// The selected bolts as an array are the DataContext for the XAML bindings.
        /// </summary>
        public void SetData(TrussJointSphereBolt[] spheres)
        {
            this.DataContext = spheres;
        }


       
    }
}
