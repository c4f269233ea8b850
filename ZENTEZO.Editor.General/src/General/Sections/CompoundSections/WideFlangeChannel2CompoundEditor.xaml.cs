/*
 * Shows the angle of the selected wide-flange-and-channel section. SetData stores the property,
 * then copies that section's AngleSection into the SelectedValue of angleproperty.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;
namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
	/// <summary>
	/// WideFlangeChannel2CompoundEditor.xaml etkileşim mantığı
	/// </summary>
	public partial class WideFlangeChannel2CompoundEditor : UserControl
	{
		public WideFlangeChannel2CompoundEditor()
		{
			this.InitializeComponent();
		}

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }

        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // The cast throws an InvalidCastException if the selected value is not a
            // WideFlangeChannel2, and angleproperty must already hold an object because it is read
            // here, not created.
            angleproperty.SelectedValue = ((WideFlangeChannel2)Sections.SelectedValue).AngleSection;
        }

        public MultiValueProperty angleproperty { get => (MultiValueProperty)GetValue(AngleproperyProperty); set => SetValue(AngleproperyProperty, value); }
    }
}
