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
			// immediately. Each box shows the gussets' value and writes an edit to all of them.
			if (gussets == null || gussets.Length == 0)
				return;

			GussetSizeEditor.BindSizes(gussets, editor_startedgeofset, editor_midedgeofset, editor_endedgeofset, editor_angle1, editor_angle2, editor_L, editor_thicknes);
		}
		

		
	}
}
