using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.StructureGroups;
using System.Linq;

namespace ZENTEZO.Editor.StructureElements.Rods
{
	public partial class RodSizeEditor : UserControl
	{
		public RodSizeEditor()
		{
			InitializeComponent();

		}

		RodGroup[] rods;
		MultiValueProperty spantype;
		/// <summary>
		/// Named setdata in lowercase and takes a plain array, unlike the params SetData of the
		/// scaffold panels; callers must match this signature. Each control edits that value of
		/// every given rod group: single or double rods, the top rod at the ridge, the rods'
		/// direction and their material.
		/// </summary>
		public void setdata(RodGroup[] rods)
		{
			this.rods = rods;
			combo_rodtype.ItemsSource = new[] { RodSpanType.OneSpan, RodSpanType.TwoSpan };
			spantype = new MultiValueProperty(nameof(RodBase.RodSpanType), rods);
			spantype.ValueChanged += combo_rodtype_Changed;
			combo_rodtype.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = spantype });
			var toprod = new MultiValueProperty(nameof(RodGroup.IscreateTopRod), rods);
			toprod.ValueChanged += o => checkbox_mahya_Changed();
			checkbox_mahya.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = toprod });
			checkbox_changedir.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(RodBase.IsChangeNormal), rods) });
			editor_material.setdata(new MultiValueProperty(nameof(RodBase.Material), rods));
			combo_rodtype_Changed(null);
			checkbox_mahya_Changed();
		}
		/// <summary>
		/// Double rods show their panel (with the top rod's width), single rods theirs.
		/// </summary>
		private void combo_rodtype_Changed(PropertyCahngedInfo o)
		{
			bool twospan = rods != null && rods.Length > 0 && rods.All(r => r.RodSpanType == RodSpanType.TwoSpan);
			grid_doublerod.Visibility = twospan ? Visibility.Visible : Visibility.Collapsed;
			grid_singlerod.Visibility = twospan ? Visibility.Collapsed : Visibility.Visible;
		}
		/// <summary>
		/// The top rod's width shows while the rods have a top rod at the ridge.
		/// </summary>
		private void checkbox_mahya_Changed()
		{
			label_toprodwidth.Visibility = rods != null && rods.Any(r => r.IscreateTopRod) ? Visibility.Visible : Visibility.Collapsed;
		}
	}
}
