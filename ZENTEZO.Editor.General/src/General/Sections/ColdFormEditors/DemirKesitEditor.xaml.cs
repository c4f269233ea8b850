/*
 * User control that loads its XAML layout and offers a SetData entry point taking a multi-value
 * section property, the same signature the cold-form editors use.
 */
using ZENTEZO.Geometry;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.Sections.ColdFormEditors
{
    /// <summary>
    /// Interaction logic for DemirKesitEditor.xaml
    /// </summary>
    public partial class DemirKesitEditor : UserControl
    {
        public DemirKesitEditor()
        {
            InitializeComponent();
        }
        public void SetData(MultiValueProperty sectionproperty)
        {
             
        }
    }
}
