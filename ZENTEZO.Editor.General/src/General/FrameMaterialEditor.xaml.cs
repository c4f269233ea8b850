using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using ZENTEZO.Structures.DataBases;
using System.ComponentModel;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Interaction logic for FrameMaterialEditor.xaml
    /// </summary>
    public partial class FrameMaterialEditor : System.Windows.Controls.UserControl
    {
        public FrameMaterialEditor()
        {
            InitializeComponent();
        }
         
        MultiValueProperty property;

        /// <summary>
        /// Lists the materials of the material database by Name and shows the one the objects
        /// share; a choice is written to all of them.
        /// </summary>
        public void setdata(MultiValueProperty propertymaterial)
        {
            property = null;
            combo.ItemsSource = FrameMaterialDataBase.Groups?.SelectMany(g => g.Materials).ToArray();
            combo.DisplayMemberPath = "Name";
            combo.SelectedItem = propertymaterial.IsMulti ? null : propertymaterial.GetValue<FrameMaterial>();
            property = propertymaterial;
        }

        private void combo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (property != null && combo.SelectedItem != null)
                property.Value = combo.SelectedItem;
        }
    }
}
