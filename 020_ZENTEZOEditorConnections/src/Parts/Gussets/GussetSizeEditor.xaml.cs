using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Windows;
using System.Windows.Controls;
using DLG = ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Materials;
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
			// The values load only for a non-empty selection; otherwise the previous ones stay.
			if (gussets == null || gussets.Length == 0)
				return;

			editor_startedgeofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.EdgeOfsetStart).ToBinding());
			editor_midedgeofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.EdgeOfsetInner).ToBinding());
			editor_endedgeofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.EdgeOfsetEnd).ToBinding());
			editor_angle1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.StartSideAngle).ToBinding());
			editor_angle2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.EndSideAngle).ToBinding());
			editor_L.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.FrameLenght).ToBinding());
			editor_thicknes.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BraceGusset, float>(gussets, a => a.Thickness).ToBinding());
			editor_material.setdata(this.GetPropertyValue<BraceGusset, FrameSteelMaterial>(gussets, a => a.PlateMaterial));
			check_a1force.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BraceGusset, bool>(gussets, a => a.IsForceStartAngle).ToBinding());
			check_a2force.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BraceGusset, bool>(gussets, a => a.IsForceEndAngle).ToBinding());
		}
	}

	
}
