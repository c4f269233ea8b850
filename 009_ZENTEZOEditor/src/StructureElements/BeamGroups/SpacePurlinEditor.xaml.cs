using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.ComponentModel;
using System.Windows;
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

        private void sectionSelector_PropertyChanged(object sender, RoutedEventArgs e)
        {

        }
        public void SetSource(params object[] objects)
        {
            // Cast throws if any selected object is not a SpacePurlin.
            var beamgroups = objects.Cast<SpacePurlin>().ToArray();
            // All five section selectors receive the same array.
            editor_section.SetSource(beamgroups);
            editor_section_altbaşlık.SetSource(beamgroups);
            editor_section_topbrace.SetSource(beamgroups);
            editor_section_bottombrace.SetSource(beamgroups);
            editor_section_topdikme.SetSource(beamgroups);
            editor_aralık.SetData(beamgroups);
            editor_ofset.SetData(beamgroups);
            // The SpacePurlin overload is chosen by the array's static type.
            editor_spacepurlinsize.SetData(beamgroups);
            editor_sheetingsec.SetData(beamgroups);
            // The material editor is bound to SpacePurlin.RollProperty.
            editor_design.SetData(beamgroups,SpacePurlin.RollProperty);
        }
        public string Header => "Space Purlin";
    }
}
