/*
 * Holds the chosen sections in the Sections dependency property; SetData only stores the property
 * it is given.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
	/// <summary>
	/// HacCompoundEditor.xaml etkileşim mantığı
	/// </summary>
	public partial class HacCompoundEditor : UserControl
	{
		public HacCompoundEditor()
		{
			this.InitializeComponent();
		}

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }

        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
        }
    }
}
