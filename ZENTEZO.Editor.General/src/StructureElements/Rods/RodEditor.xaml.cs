/*
 * Fills one panel for the selected rod groups by handing them to the size and offset panels, and
 * each group's section selector to the section editor. Items that are not a RodGroup are dropped,
 * and an empty result is still passed on.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Rods;
using System.ComponentModel.Design;
using ZENTEZO.Editor.General.Sections;
using System.Windows.Controls;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.StructureElements.Rods
{
	[EditorType(typeof(ZENTEZO.Structures.StructureGroups.Rods.RodGroup))]
	public partial class RodEditor : UserControl, IEditorControl
	{
		public RodEditor()
		{
			InitializeComponent();
		}

		public void SetSource(params object[] objects)
		{
			var rods = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<RodGroup>(objects));
			editor_size.setdata(rods);
			editor_rodofset.SetData(rods);
			seceditor.LabelText = "Rod Section";
			seceditor.SetSource(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(rods, r => r.SectionSelector)));
		}
		public string Header => null;
	}
}
