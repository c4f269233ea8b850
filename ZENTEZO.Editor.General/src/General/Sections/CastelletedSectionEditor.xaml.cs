using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections
{
    /// <summary>
    /// The castellated section page of the section editor: shows the selected castellated section.
    /// </summary>
    public partial class CastelletedSectionEditor : UserControl
    {
        MultiValueProperty sectionproperty;

        public CastelletedSectionEditor()
        {
            InitializeComponent();
        }

        public void SetData(MultiValueProperty sectionproperty)
        {
            this.sectionproperty = sectionproperty;
        }

        public void OkClick()
        {
        }
    }
}
