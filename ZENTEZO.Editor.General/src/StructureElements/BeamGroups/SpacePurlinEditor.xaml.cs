/*
 * Fills the space purlin property panel. SetSource keeps only SpacePurlin objects and gives the
 * main section editor the purlins. Each member section editor gets the selector read from every
 * purlin, and checkboxes and child editors are bound to MultiValueProperty wrappers or to the
 * purlins. The auto truss snap checkbox and the inner split editor are linked: the handler
 * disables the split editor while snapping is on. SetSource runs the handler once after binding.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.ComponentModel;
using System.Windows;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.StructureElements.Stairs;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    [EditorType(typeof(SpacePurlin))]
    public partial class SpacePurlinEditor : UserControl, IEditorControl
    {
        public SpacePurlinEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null IsChecked counts as unchecked, which leaves the split editor enabled.
        /// </summary>
        private void sectionSelector_PropertyChanged(object sender, RoutedEventArgs e)
        {
            // With the truss points snapped automatically, the inner split is not edited.
            editor_spliteinner.IsEnabled = editor_autotrusssplit.IsChecked != true;
        }
        public void SetSource(params object[] objects)
        {
            var beamgroups = objects.OfType<SpacePurlin>().ToArray();
            // An empty selection returns early and leaves every editor as it was.
            if (beamgroups.Length == 0)
                return;
            // Each section editor edits its own members' section.
            editor_section.SetSource(beamgroups);
            // SetSections is given the target editor, the purlins and a function choosing which
            // selector of each purlin to edit.
            HandRaillingEditor.SetSections(editor_section_altbaşlık, beamgroups, b => b.BottomFrameSectionSelector);
            HandRaillingEditor.SetSections(editor_section_topbrace, beamgroups, b => b.TopDiagonalSectionSelector);
            HandRaillingEditor.SetSections(editor_section_bottombrace, beamgroups, b => b.BottomDiagonalSectionSelector);
            HandRaillingEditor.SetSections(editor_section_topdikme, beamgroups, b => b.TopDikmeSectionSelector);
            // The inner split editor gets each purlin's InnerSplitInfo together with the purlins.
            editor_spliteinner.SetSource(beamgroups.Select(b => b.InnerSplitInfo), beamgroups);
            editor_autotrusssplit.DataContext = new MultiValueProperty(nameof(SpacePurlin.AutoSnapTrussPoints), beamgroups);
            // Called right after the checkbox gets its DataContext, so the split editor's enabled
            // state follows the loaded value; e is null here and is not read.
            sectionSelector_PropertyChanged(this, null);
            checkbox_createsheeting.DataContext = new MultiValueProperty(nameof(SpacePurlin.IsCreateSheeting), beamgroups);
            editor_aralık.SetData(beamgroups);
            editor_ofset.SetData(beamgroups);
            editor_spacepurlinsize.SetData(beamgroups);
            editor_sheetingsec.SetData(beamgroups.Select(b => b.basesheting).OfType<Structures.StructureElements.StructureElement>().ToArray(), beamgroups);
            editor_design.SetData(beamgroups, new MultiValueProperty(nameof(SpacePurlin.Material), beamgroups));
        }
        public string Header => "Space Purlin";
    }
}
