/*
 * Shows the angle of the chosen four-angle sections and binds both spacing boxes to them. SetData
 * keeps only SteelGroupSectionFourAngels values and lists their distinct angle names. Each text
 * box gets its own inline MultiValueProperty over SpaceX or SpaceY, so the bindings hold the only
 * reference to these wrappers.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.FrameSections.GroupSections;
using System.Linq;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
	/// <summary>
	/// FourAngleCompoundEditor.xaml etkileşim mantığı
	/// </summary>
	public partial class FourAngleCompoundEditor : UserControl
	{
		public FourAngleCompoundEditor()
		{
			this.InitializeComponent();
		}

        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register(nameof(Sections), typeof(MultiValueProperty), typeof(FourAngleCompoundEditor));

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }

        /// <summary>
        /// Shows the angle of the chosen four-angle sections and edits their two spacings.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            var groups = sectionproperty.Values.OfType<SteelGroupSectionFourAngels>().ToArray();
            // Sections sharing one angle show its name once, and a null angle joins as empty text.
            label_angle.Content = string.Join(", ", groups.Select(g => g.Angel?.ToString()).Distinct());
            // A new wrapper and binding are built on each SetData call, replacing the earlier
            // ones.
            textbox_spacex.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(SteelGroupSectionFourAngels.SpaceX), groups) });
            textbox_spacey.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(SteelGroupSectionFourAngels.SpaceY), groups) });
        }
    }
}
