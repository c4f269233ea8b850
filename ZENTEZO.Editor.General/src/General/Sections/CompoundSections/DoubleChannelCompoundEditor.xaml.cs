/*
 * Edits the spacing of the chosen double-channel sections together. SetData keeps only
 * SteelGroupSectionDoubleChannel values and wraps their Spacing property into one
 * MultiValueProperty stored in Spaceproperty. The label lists each distinct channel name once. The
 * text box is bound to the Value of that wrapper.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
	/// <summary>
	/// DoubleChannelCompoundEditor.xaml etkileşim mantığı
	/// </summary>
	public partial class DoubleChannelCompoundEditor : UserControl
	{
		public DoubleChannelCompoundEditor()
		{
			this.InitializeComponent();
		}

        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register(nameof(Sections), typeof(MultiValueProperty), typeof(DoubleChannelCompoundEditor));
        public static readonly DependencyProperty SpaceproperyProperty = DependencyProperty.Register(nameof(Spaceproperty), typeof(MultiValueProperty), typeof(DoubleChannelCompoundEditor));

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }
        /// <summary>
        /// Shows the channel of the chosen double channels and edits the gap between the two (the
        /// gusset plate; the sections are laid out again).
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // Values of another type are skipped; with none left the label is empty.
            var groups = sectionproperty.Values.OfType<SteelGroupSectionDoubleChannel>().ToArray();
            Spaceproperty = new MultiValueProperty(nameof(SteelGroupSectionDoubleChannel.Spacing), groups);
            // A null channel joins as empty text.
            label_channel.Content = string.Join(", ", groups.Select(g => g.Channel?.ToString()).Distinct());
            // The binding is set in code on each call, so it always follows the wrapper built by
            // the latest SetData.
            textbox_space.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = Spaceproperty });
        }

        public MultiValueProperty Spaceproperty { get => (MultiValueProperty)GetValue(SpaceproperyProperty); set => SetValue(SpaceproperyProperty, value); }

    }
}
