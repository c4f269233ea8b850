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
			// once.
			if (gussets == null || gussets.Length == 0)
				return;
		}
	}

	
}
