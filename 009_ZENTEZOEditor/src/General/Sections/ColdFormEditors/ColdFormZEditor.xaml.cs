using ZENTEZO.Geometry;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.Sections.ColdFormEditors
{
    /// <summary>
    /// Interaction logic for ColdFormZEditor.xaml
    /// </summary>
    public partial class ColdFormZEditor : UserControl
    {
        /// <summary>
        /// ColdFormSectionEditor creates this editor for one key only; the section property reaches
        /// it through inherited DataContext, not through SetData.
        /// </summary>
        public ColdFormZEditor()
        {
            InitializeComponent();
        }
        public void SetData(MultiValueProperty sectionproperty)
        {

        }
    }
}
