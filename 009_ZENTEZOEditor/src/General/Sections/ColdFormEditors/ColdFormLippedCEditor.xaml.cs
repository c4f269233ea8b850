using SectionDesigner;
using ZENTEZO.Geometry;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.Sections.ColdFormEditors
{
    /// <summary>
    /// Interaction logic for ColdFormLippedCEditor.xaml
    /// </summary>
    public partial class ColdFormLippedCEditor : UserControl
    {
        /// <summary>
        /// ColdFormSectionEditor creates this editor for two of its keys; the section property
        /// reaches it through the inherited DataContext rather than through SetData.
        /// </summary>
        public ColdFormLippedCEditor()
        {
            InitializeComponent();
        }
        public void SetData(MultiValueProperty sectionproperty)
        {
             
        }
    }
}
