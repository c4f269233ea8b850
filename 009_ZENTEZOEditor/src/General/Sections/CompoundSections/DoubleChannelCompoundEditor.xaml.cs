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

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }
        /// <summary>
        /// Sections is set before the cast reads its SelectedValue back. That value must be a
        /// DoubleChanel, and Spaceproperty must already hold an object whose selection is set here.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            Spaceproperty.SelectedValue = ((DoubleChanel)Sections.SelectedValue).Spacing;
        }

        public MultiValueProperty Spaceproperty { get => (MultiValueProperty)GetValue(SpaceproperyProperty); set => SetValue(SpaceproperyProperty, value); }

    }
}
