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

			BindSizes(gussets, editor_startedgeofset, editor_midedgeofset, editor_endedgeofset, editor_angle1, editor_angle2, editor_L, editor_thicknes);
			editor_material.setdata(this.GetPropertyValue<BraceGusset, FrameSteelMaterial>(gussets, a => a.PlateMaterial));
			check_a1force.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BraceGusset, bool>(gussets, a => a.IsForceStartAngle).ToBinding());
			check_a2force.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BraceGusset, bool>(gussets, a => a.IsForceEndAngle).ToBinding());
		}

		/// <summary>
		/// The seven size boxes of the gusset size editors (this, the corner and the two-side one),
		/// in order the start, middle and end edge offsets, the two side angles, the frame length
		/// and the thickness: each shows the gussets' value and writes an edit to all of them.
		/// </summary>
		internal static void BindSizes(BraceGusset[] gussets, params TextBox[] boxes)
		{
			System.Linq.Expressions.Expression<System.Func<BraceGusset, float>>[] members = { a => a.EdgeOfsetStart, a => a.EdgeOfsetInner, a => a.EdgeOfsetEnd, a => a.StartSideAngle, a => a.EndSideAngle, a => a.FrameLenght, a => a.Thickness };
			for (int i = 0; i < members.Length; i++)
				boxes[i].SetBinding(TextBox.TextProperty, boxes[i].GetPropertyValue(gussets, members[i]).ToBinding());
		}
	}

	
}
