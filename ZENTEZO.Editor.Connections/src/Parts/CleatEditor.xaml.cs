using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;


namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for CleatEditor.xaml
    /// </summary>
    public partial class CleatEditor : UserControl
    {
        public CleatEditor()
        {
            // Creates the size boxes, editör_material, thiscknes and checkbox_changedirection,
            // none of which exist before this call.
            InitializeComponent();
        }
        /// <summary>
        /// Each field edits that value of every cleat: the widths B and Bara, the heights H and
        /// Hara, material, thickness and whether the cleat turns to the other side.
        /// </summary>
        public void SetData(Structures.Connections.ConnectionParts.Others.Cleat[] cleats)
        {
            textbox_b1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Cleat, float>(cleats, c => c.B).ToBinding());
            textbox_b2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Cleat, float>(cleats, c => c.Bara).ToBinding());
            textbox_h1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Cleat, float>(cleats, c => c.H).ToBinding());
            textbox_h2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Cleat, float>(cleats, c => c.Hara).ToBinding());
            editör_material.setdata(cleats.GetElementObjects(c => c.PlateMaterial));
            thiscknes.SetBinding(TextBox.TextProperty, this.GetPropertyValue<Cleat, float>(cleats, c => c.Thickness).ToBinding());
            checkbox_changedirection.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<Cleat, bool>(cleats, c => c.IsChangePosition).ToBinding());
        }
    }
}
