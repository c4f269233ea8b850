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
        /// Each box shows the bolts' value and writes an edit to all of them.
        /// </summary>
        public void SetData(TrussJointSphereBolt[] spheres)
        {
            this.DataContext = spheres;
            if (spheres == null || spheres.Length == 0)
                return;
            // The cone's length and diameter, the screw's, and the cut edge offset of every bolt.
            textbox_lconic.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussJointSphereBolt, float>(spheres, b => b.LConic).ToBinding());
            textbox_dconic.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussJointSphereBolt, float>(spheres, b => b.D).ToBinding());
            textbox_lvida.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussJointSphereBolt, float>(spheres, b => b.L).ToBinding());
            textbox_dvida.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussJointSphereBolt, float>(spheres, b => b.Dvida).ToBinding());
            textbox_kesimpay.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussJointSphereBolt, float>(spheres, b => b.KesimKenarOfseti).ToBinding());
        }


       
    }
}
