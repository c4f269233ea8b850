using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Usermakros;
using System;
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
         
        /// <summary>
        /// Lists every project material by Name. The selected value is the material's Guid, so a
        /// value bound to this combo must be a Guid.
        /// </summary>
        public void setdata(MultiValueProperty propertymaterial)
        {
            combo.ItemsSource = ProjectInformations.MaterialDataManager.Materials;
            combo.DisplayMemberPath = "Name";
            combo.SelectedValuePath = "Guid";
        }
    }
}
