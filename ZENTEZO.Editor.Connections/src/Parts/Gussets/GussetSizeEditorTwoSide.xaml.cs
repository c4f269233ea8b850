using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Windows;
using System.Windows.Controls;
using DLG = ZENTEZO.Structures.Usermakros;
namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetSizeEditorTwoSide.xaml
    /// </summary>
    public partial class GussetSizeEditorTwoSide : UserControl
	{
		public GussetSizeEditorTwoSide()
		{
			this.InitializeComponent();
		}


		public void SetData(params BraceGusset [] gussets)
		{
			// params lets callers pass one gusset or an array; null or empty input returns at
			// once. Each box shows the gussets' value and writes an edit to all of them; the
			// second side's boxes have no member of their own on the gusset and stay unbound.
			if (gussets == null || gussets.Length == 0)
				return;

			GussetSizeEditor.BindSizes(gussets, editor_startedgeofset, editor_midedgeofset, editor_endedgeofset, editor_angle1, editor_angle2, editor_L, editor_thicknes);
		}
	}

	
}
