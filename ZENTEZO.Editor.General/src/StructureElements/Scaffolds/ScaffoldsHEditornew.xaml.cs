/*
 * Fills the ScaffoldH panel and holds two static helpers that the other scaffold panels also call,
 * passing themselves as the editor. SetScaffoldBases fills the shared sub-panels and sets the
 * truss section and stair panels only when every scaffold has those objects. It then calls
 * SetScaffolds, which walks a table of control and property names and binds each control found in
 * the given editor to that property of the scaffolds. Both helpers need a non-empty array.
 */
using System.Linq;
using ZENTEZO.Structures.Usermakros;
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
		public ScaffoldsHEditornew()
		{
			InitializeComponent();
		}
        public void SetSource(params object[] objects)
        {
            var scaffolds = objects.OfType<ScaffoldH>().ToArray();
            if (scaffolds.Length == 0)
                return;
            editor_size.SetData(scaffolds);
            SetScaffoldBases(this, scaffolds, editor_design, editor_wind, editor_brace, editor_truss, editor_trusssection, editor_kalas, editor_stairsize);
        }

        /// <summary>
        /// The panels the newer scaffolds (ScaffoldBase) share.
        /// </summary>
        internal static void SetScaffoldBases(FrameworkElement editor, ScaffoldBase[] scaffolds, iskeledesigneditor editor_design, iskelekaplamaverüzgareditorü editor_wind, iskelecaprazeditorü editor_brace, iskeletrusseditor editor_truss, TrussSectionEditor editor_trusssection, iskeleyürümeyolueditor editor_kalas, StairSize editor_stairsize)
        {
            editor_design.SetData(scaffolds);
            editor_wind.SetData(scaffolds);
            editor_brace.Setdata(scaffolds);
            editor_truss.SetData(scaffolds);
            editor_kalas.SetData(scaffolds);
            var trusses = scaffolds.Select(s => s.propertytruss).ToArray();
            // If any scaffold lacks a truss object, the truss section panel is skipped and stays
            // as it was; the stair check below works the same way.
            if (trusses.All(t => t != null))
                editor_trusssection.Setdata(trusses, scaffolds);
            var stairs = scaffolds.Select(s => s.stairproperty).ToArray();
            if (stairs.All(s => s != null))
                editor_stairsize.Setdata(stairs, scaffolds);
            SetScaffolds(editor, scaffolds);
        }

        /// <summary>
        /// The sections and options every scaffold panel has, each on the scaffolds' property of
        /// that name (the older scaffolds lack some).
        /// </summary>
        internal static void SetScaffolds(FrameworkElement editor, object[] scaffolds)
        {
            // Each pair is an element name from a panel's XAML and the scaffold property that
            // element edits. When a panel or a scaffold type lacks either one, that entry is just
            // skipped.
            var controls = new[]
            {
                ("section_stair", "StairSectionSelector"), ("section_stair_basamak", "StairBasamakSelector"),
                ("section_editorbrace", "BraceSectionSelector"), ("section_editorcolumn", "ColumnSectionSelector"),
                ("section_yürümeyolumain", "SteelDeckmainFrameSectionSelector"), ("section_yürümeyolusub", "SteelDeckTrussFrameSectionSelector"),
                ("section_arkadikme", "ArkaDikmeSectionSelector"), ("section_columndikme", "ColumnDikmeSectionSelector"),
                ("check_createstair", "IsCreateStair"), ("checkbox_createtekmelik", "IsCreateTekmelik"), ("checkbox_oluşturönkorkuluk", "IsCreateOnKorkuluk"),
            };
            foreach (var (name, property) in controls)
            {
                var control = editor.FindName(name) as FrameworkElement;
                // The property is looked up only on the first scaffold's runtime type, so all
                // scaffolds are taken to share that type.
                if (control == null || scaffolds[0].GetType().GetProperty(property) == null)
                    continue;
                var values = new MultiValueProperty(property, scaffolds);
                if (control is SectionSelectorEditor sections)
                {
                    var selectors = values.Values.OfType<ZENTEZO.Structures.FrameSections.SectionSelector>().ToArray();
                    // The editor is set only when the selectors found match the scaffolds in
                    // count. For example, if Values holds two selectors and one null for three
                    // scaffolds, OfType drops the null, 2 differs from 3, and the editor is left
                    // unset.
                    if (selectors.Length == scaffolds.Length)
                        sections.SetData(selectors, scaffolds);
                }
                else
                    control.DataContext = values;
            }
        }


		public string Header => null;
	}
}
