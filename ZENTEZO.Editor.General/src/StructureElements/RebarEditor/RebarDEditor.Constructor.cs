/*
 * Loads the control's XAML layout; no other setup happens here.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.RebarEditor
{
	public partial class RebarDEditor : UserControl
	{
		public RebarDEditor()
		{
			InitializeComponent();
		}
	}
}
