using ZENTEZO.Geometry;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.Sections.ColdFormEditors
{
    /// <summary>
    /// Interaction logic for ColdFormCEditor.xaml
    /// </summary>
    public partial class ColdFormCEditor : UserControl
    {
        /// <summary>
        /// ColdFormSectionEditor creates this editor for its kind of section and hands it the
        /// section property through SetData, which lists the section's sizes.
        /// </summary>
        public ColdFormCEditor()
        {
            InitializeComponent();
        }
        public void SetData(MultiValueProperty sectionproperty)
        {
            ColdFormSectionEditor.ShowDimensions(panel, sectionproperty, "H", "Büst", "Balt", "R", "Thickness");
        }
    }
}
