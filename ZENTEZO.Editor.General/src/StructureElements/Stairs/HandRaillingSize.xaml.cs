/*
 * Binds the alignment combo box to the Align property of the given HandRailling array, using
 * BindEnum over a MultiValueProperty.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.Stairs
{
    /// <summary>
    /// HandRaillingSize.xaml etkileşim mantığı
    /// </summary>
    public partial class HandRaillingSize : UserControl
	{
		public HandRaillingSize()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Builds a new MultiValueProperty on each call from the array passed in.
		/// </summary>
		public void setdata(HandRailling[] handraillings)
		{
			alingcombo.BindEnum(new MultiValueProperty(nameof(HandRailling.Align), handraillings));
		}

		private void FillCombo()
		{

		}

		private void stack_oldsystem_Loaded(object sender, RoutedEventArgs e)
		{
		}

		private void HandRaillingSize_PropertyChanged(PropertyCahngedInfo o)
		{

		}
	}



}
