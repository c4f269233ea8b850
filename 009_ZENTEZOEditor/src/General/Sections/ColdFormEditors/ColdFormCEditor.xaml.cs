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
        /// ColdFormSectionEditor creates this editor for two of its keys; the section property
        /// reaches it through inherited DataContext, not through SetData.
        /// </summary>
        public ColdFormCEditor()
        {
            InitializeComponent();
        }
        public void SetData(MultiValueProperty sectionproperty)
        {
             
        }
    }
}
