/*
 * Fills the child editors of a brace editor from the BraceGroup objects found in the objects
 * passed to SetSource. The material editor receives a MultiValueProperty over Material, and the
 * top section editor receives the mid-frame section selectors.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    /// <summary>
    /// Interaction logic for BraceEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(BraceGroup))]

    public partial class BraceEditor : UserControl,IEditorControl
    {
        public BraceEditor()
        {
            InitializeComponent();
        }
        BraceGroup[] braces;
        public void SetSource(params object[] objects)
        {
            braces = objects.OfType<BraceGroup>().ToArray();
            editor_sectionselector.SetSource(braces);
            editor_bracetype.Setdata(braces);
            editor_planeofset.SetData(braces);
            editor_planeoutofset.SetData(braces);
            editor_split.SetData(braces);
            editor_framealingment.SetData(braces);
            editor_framealingment_ortadikme.SetData(braces, true);
            editor_design.SetData(braces, new Structures.Usermakros.MultiValueProperty(nameof(BraceGroup.Material), braces));
            // Only DiagonalGroup and BraceGroupX supply a MidFrameSectionSelector. Any other brace
            // type, or a null selector, yields null and is dropped by the Where.
            editor_sectiontop.SetSource(braces.Select(t => (t as DiagonalGroup)?.MidFrameSectionSelector ?? (t as BraceGroupX)?.MidFrameSectionSelector).Where(s => s != null).ToArray());
        }

        public string Header => "Kesme (veya Destek) Eleman Denetleýicisi";

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
