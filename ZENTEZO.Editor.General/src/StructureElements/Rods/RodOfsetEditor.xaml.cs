/*
 * Binds the two offset boxes of the rod panel, each to a MultiValueProperty covering one named
 * property of all the given rod groups.
 */
using ZENTEZO.Structures.StructureGroups.Rods;
using ZENTEZO.Structures.Usermakros;
using System.Windows.Controls;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.StructureElements.Rods
{
	public partial class RodOfsetEditor : UserControl
	{
		public RodOfsetEditor()
		{
			InitializeComponent();
		}

		public void SetData(RodGroup[] framegroups)
		{
			box_topedgeofset.DataContext = new MultiValueProperty(nameof(RodGroup.TopEdgeOfset), framegroups);
			box_toprodextend.DataContext = new MultiValueProperty(nameof(RodGroup.TopRodExtend), framegroups);
		}
	}
}
