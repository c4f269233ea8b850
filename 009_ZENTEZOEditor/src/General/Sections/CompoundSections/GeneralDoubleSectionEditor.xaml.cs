using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
	/// <summary>
	/// GeneralDoubleSectionEditor.xaml etkileşim mantığı
	/// </summary>
	public partial class GeneralDoubleSectionEditor : UserControl
	{
		public GeneralDoubleSectionEditor()
		{
			this.InitializeComponent();
		}

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }

        /// <summary>
        /// Sections is set before the cast reads it back. The selected value must be a
        /// DoubleSection, and Spaceproperty must already hold an object.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            Spaceproperty.SelectedValue = ((DoubleSection)Sections.SelectedValue).Spacing;
        }
        public MultiValueProperty Spaceproperty { get => (MultiValueProperty)GetValue(SpaceproperyProperty); set => SetValue(SpaceproperyProperty, value); }
    
    }
}
