using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for StiffenerEditor.xaml
    /// </summary>
    public partial class StiffenerEditor : UserControl
    {

        /// <summary>
        /// Stiffeners last passed to setdata.
        /// </summary>
        PartStiffener[] stiffeners;

        public StiffenerEditor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Thickness, material and chamfer are loaded once. The two checkboxes are bound instead,
        /// so they follow the MultiValueProperty bindings. checkbox_enableconstaint is bound to
        /// EnableChamfer.
        /// </summary>
        public void setdata(PartStiffener[] stiffeners)
        {
            this.stiffeners = stiffeners;

            editor_thisckness.Thickness = this.GetPropertyValue<PartStiffener, double>(stiffeners, a => a.Profile.Thickness);
            editor_material.Value = this.GetPropertyValue<PartStiffener, double>(stiffeners, a => a.Profile.Material);
            editor_chamfer.SetData(stiffeners);
            checkbox_enableconstaint.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartStiffener, bool>(stiffeners, a => a.EnableChamfer).ToBinding());
            checkbox_visible.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartStiffener, bool>(stiffeners, a => a.Visible).ToBinding());
        }

        public MultiValueProperty Material { get => editor_material.Value; set => editor_material.Value = value;  }
        public MultiValueProperty Thickness { get => editor_thisckness.Thickness; set => editor_thisckness.Thickness = value; }
    }
}
