using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Windows;
using System.Windows.Controls;
using DLG = ZENTEZO.Structures.Usermakros;
namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetSizeEditor.xaml
    /// </summary>
    public partial class GussetSizeEditor : UserControl
	{
		public GussetSizeEditor()
		{
			this.InitializeComponent();
		}


		public void SetData(params BraceGusset [] gussets)
		{
			// The material list loads only for a non-empty selection; otherwise the previous list
			// stays.
			if (gussets == null || gussets.Length == 0)
				return;
			
			editor_material.SetCurrentMaterials(Global.DatabaseManager.Materials);
		}
	}

	
}
