using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Structure = ZENTEZO.Structures.Structure;
using ZENTEZO.Structures.Sections;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    [EditorType(typeof(Girt))]
    public partial class GirtEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Kept as a field because the top-chord click handler writes to the same selection after
        /// SetSource.
        /// </summary>
        private Girt[] beamgroups;
        public GirtEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
           // Cast throws if any selected object is not a Girt.
           beamgroups = objects.Cast<Girt>().ToArray();
            editor_section.LabelText = "Section";
            editor_sectiontop.LabelText = "Top Section";
            editor_section.SetSource(beamgroups);
            editor_sectiontop.SetSource(beamgroups);
            editor_aralık.SetData(beamgroups);
            sureklieditör.SetData(beamgroups);
            editor_ofset.SetData(beamgroups);
            editor_mainaling.SetData(beamgroups, false);
            editor_planeout.SetData(beamgroups);
            // The rod editors take the selection as a Structure array.
            editor_rod.SetData(beamgroups.Cast<Structure>().ToArray());
            seceditor_rod.LabelText = "Rod Section";
            seceditor_rod.SetSource(beamgroups.Cast<Structure>().ToArray());
            editor_sheetingsec.SetData(beamgroups);
            editor_design.SetData(beamgroups,Girt.RollProperty);
            // Checked state comes from UserMacros.CheckIsValueTrue over every selected girt.
            checkbox_visibletopchord.IsChecked = Structures.Usermakros.UserMacros.CheckIsValueTrue(beamgroups, StructureGroup.IsTopChordProperty);
            StructuralDesignMainWindow.AddStructuralObjects(beamgroups);
        }
        public string Header => "Girt";
        private void button_Click(object sender, RoutedEventArgs e)
        {
            StructuralDesignMainWindow.UpdateStructuralObjects();
        }

        /// <summary>
        /// Wired to Click, so it runs on both check and uncheck and writes one value to every girt.
        /// An indeterminate box (null) is written as false.
        /// </summary>
        private void checkbox_visibletopchord_Checked(object sender, RoutedEventArgs e)
        {
            foreach(var item in beamgroups)
            {
                item.IsTopChord = checkbox_visibletopchord.IsChecked.GetValueOrDefault();
            }
        }
    }
}
