using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Editor.StructureElements.Stairs;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Editor.StructureElements.Trusses;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Scaffolds;
using ZENTEZO.Editor.StructureElements.Trusses.GeneralTrussEditors;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
	[EditorType(typeof(ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldH))]
	public partial class ScaffoldsHEditornew : UserControl, IEditorControl
	{
		/// <summary>
		/// Tagged through EditorType for ScaffoldH. Compared with ScaffoldsHEditor it adds a
		/// tekmelik checkbox and a second stair section selector.
		/// </summary>
		public ScaffoldsHEditornew()
		{
			InitializeComponent();
		}
		public void SetSource(params object[] objects)
		{
		}

		public string Header => null;
	}
}
