using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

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

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }

        /// <summary>
        /// Only stores the section choice, because this panel has no spacing or angle list to fill
        /// from it.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
        }
    }
}
