/*
 * Holds the chosen sections in the Sections dependency property. SetData only stores the given
 * property, and Spaceproperty is read and written through GetValue and SetValue on its own
 * dependency property.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
	/// <summary>
	/// FourChannelCompoundEditor.xaml etkileşim mantığı
	/// </summary>
	public partial class FourChannelCompoundEditor : UserControl
	{
		public FourChannelCompoundEditor()
		{
			this.InitializeComponent();
		}

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(compoundSectionsProperty); set => SetValue(compoundSectionsProperty, value); }

        public MultiValueProperty Spaceproperty { get => (MultiValueProperty)GetValue(SpaceproperyProperty); set => SetValue(SpaceproperyProperty, value); }

        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;

        }
    }
}
