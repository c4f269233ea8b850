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

			editor_startedgeofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.EdgeOfsetStart).ToBinding());
			editor_midedgeofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.EdgeOfsetInner).ToBinding());
			editor_endedgeofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.EdgeOfsetEnd).ToBinding());
			editor_angle1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.StartSideAngle).ToBinding());
			editor_angle2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.EndSideAngle).ToBinding());
			editor_L.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.FrameLenght).ToBinding());
			editor_thicknes.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.Thickness).ToBinding());
		}
		

		
	}
}
