using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.StructureGroups.Rods;

namespace ZENTEZO.Editor.StructureElements.Rods
{
	public partial class RodSizeEditor : UserControl
	{
		public RodSizeEditor()
		{
			InitializeComponent();

		}

		/// <summary>
		/// Named setdata in lowercase and takes a plain array, unlike the params SetData of the
		/// scaffold panels; callers must match this signature.
		/// </summary>
		public void setdata(RodGroup[] rods)
		{
		}

		private void combo_rodtype_Changed(PropertyCahngedInfo o)
		{
		}

		private void checkbox_mahya_Changed()
		{
		}
	}
}
