using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
	/// <summary>
	/// Interaction logic for GussetCornerSizeEditor.xaml
	/// </summary>
	public partial class GussetCornerSizeEditor : UserControl
	{
		public GussetCornerSizeEditor()
		{
			this.InitializeComponent();
		}


		public void SetData(params BraceGusset [] gussets)
		{
			// Accepts one gusset or an array through params; null or empty input returns
			// immediately.
			if (gussets == null || gussets.Length == 0)
				return;
		}
		

		
	}
}
