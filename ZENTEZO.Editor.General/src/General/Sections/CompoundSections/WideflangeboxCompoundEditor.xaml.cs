/*
 * Shows the X spacing of the selected wide-flange box section. SetData stores the property, then
 * copies that section's SpacingX into the SelectedValue of Spaceproperty.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;


namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
	/// <summary>
	/// WideflangeboxCompoundEditor.xaml etkileşim mantığı
	/// </summary>
	public partial class WideflangeboxCompoundEditor : UserControl
	{
		public WideflangeboxCompoundEditor()
		{
			this.InitializeComponent();
		}

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }

        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // The cast throws an InvalidCastException for any other section type, and
            // Spaceproperty must already hold an object because it is read here, not created.
            Spaceproperty.SelectedValue = ((WideflangeboxSection)Sections.SelectedValue).SpacingX;
        }

        public MultiValueProperty Spaceproperty { get => (MultiValueProperty)GetValue(SpaceproperyProperty); set => SetValue(SpaceproperyProperty, value); }
    }
}
