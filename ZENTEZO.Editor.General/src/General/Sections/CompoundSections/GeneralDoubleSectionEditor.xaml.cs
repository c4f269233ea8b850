/*
 * Edits the gap of the chosen general double sections together. SetData keeps only
 * GeneralDoubleSection values and wraps their Spacing property into a MultiValueProperty stored in
 * Spaceproperty. The label shows each distinct base section name once, and the text box is bound
 * to the wrapper's Value.
 */
using System.Linq;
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

        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register(nameof(Sections), typeof(MultiValueProperty), typeof(GeneralDoubleSectionEditor));
        public static readonly DependencyProperty SpaceproperyProperty = DependencyProperty.Register(nameof(Spaceproperty), typeof(MultiValueProperty), typeof(GeneralDoubleSectionEditor));

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }

        /// <summary>
        /// Shows the section of the chosen double sections and edits the gap between the two (the
        /// sections are laid out again).
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // Other section types are skipped, so a selection without any GeneralDoubleSection
            // gives an empty wrapper and a blank label.
            var groups = sectionproperty.Values.OfType<GeneralDoubleSection>().ToArray();
            Spaceproperty = new MultiValueProperty(nameof(GeneralDoubleSection.Spacing), groups);
            // A null base section joins as empty text.
            label_section.Content = string.Join(", ", groups.Select(g => g.BaseSection?.ToString()).Distinct());
            // The binding is rebuilt on every call, so it always follows the newest wrapper.
            textbox_space.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = Spaceproperty });
        }
        public MultiValueProperty Spaceproperty { get => (MultiValueProperty)GetValue(SpaceproperyProperty); set => SetValue(SpaceproperyProperty, value); }
    
    }
}
