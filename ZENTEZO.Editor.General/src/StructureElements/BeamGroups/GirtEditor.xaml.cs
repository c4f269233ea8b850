/*
 * Fills the girt property panel. SetSource keeps the selected Girt objects and gives each child
 * editor either the girts or a MultiValueProperty naming one girt property, so an edit reaches
 * every selected girt. Rod editors get the girts' non-null rod settings, and the sheeting editor
 * gets their base sheeting elements. The girts are then registered with
 * StructuralDesignMainWindow, and the button asks it to update its structural objects. The
 * top-chord checkbox writes its state to every girt held here.
 */
using ZENTEZO.Structures.Usermakros;
using System.Linq;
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
        private Girt[] beamgroups;
        public GirtEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
           // Objects of other types are dropped, so a mixed selection edits only its girts. The
           // array is kept for the top-chord handler.
           beamgroups = objects.OfType<Girt>().ToArray();
            checkbox_creategergi.DataContext = new MultiValueProperty(nameof(Girt.IsCreateRod), beamgroups);
            checkbox_createsheeting.DataContext = new MultiValueProperty(nameof(Girt.IsCreateSheeting), beamgroups);
            checkbox_forcealign.DataContext = new MultiValueProperty(nameof(Girt.UseGeneralAlignment), beamgroups);
            editor_section.LabelText = "Section";
            editor_sectiontop.LabelText = "Top Section";
            editor_section.SetSource(beamgroups);
            // The top section editor works on each girt's TopSectionSelector, in girt order,
            // rather than on the girts.
            editor_sectiontop.SetSource(beamgroups.Select(b => b.TopSectionSelector).ToArray());
            editor_aralık.SetData(beamgroups);
            sureklieditör.Setdata(beamgroups);
            editor_ofset.SetData(beamgroups);
            editor_mainaling.SetData(new MultiValueProperty(nameof(Girt.PlaneOutMainAling), beamgroups));
            editor_planeout.SetData(new MultiValueProperty(nameof(Girt.PlaneOutAling), beamgroups), new MultiValueProperty(nameof(Girt.PlaneOutOfset), beamgroups));
            // The rod editors edit the rods between the girts.
            var rods = beamgroups.Select(b => b.RodPropertyBase).Where(r => r != null).ToArray();
            // Girts without rod settings were filtered out, so rods can be shorter than
            // beamgroups, or empty.
            editor_rod.setdata(rods);
            seceditor_rod.LabelText = "Rod Section";
            seceditor_rod.SetSource(rods.Select(r => r.SectionSelector).ToArray());
            // OfType narrows the sheeting to StructureElement and also drops null entries; the
            // girts are passed alongside.
            editor_sheetingsec.SetData(beamgroups.Select(b => b.basesheting).OfType<Structures.StructureElements.StructureElement>().ToArray(), beamgroups);
            editor_design.SetData(beamgroups, new MultiValueProperty(nameof(Girt.Material), beamgroups));
            // Checked when every selected girt has a top chord.
            checkbox_visibletopchord.IsChecked = beamgroups.All(b => b.IsContainTopSectionSelector);
            StructuralDesignMainWindow.AddStructuralObjects(beamgroups);
        }
        public string Header => "Girt";
        private void button_Click(object sender, RoutedEventArgs e)
        {
            StructuralDesignMainWindow.UpdateStructuralObjects();
        }

        /// <summary>
        /// Writes the checkbox's current state to every girt held from the last SetSource call.
        /// </summary>
        private void checkbox_visibletopchord_Checked(object sender, RoutedEventArgs e)
        {
            foreach(var item in beamgroups)
            {
                // A null IsChecked is written as false.
                item.IsContainTopSectionSelector = checkbox_visibletopchord.IsChecked.GetValueOrDefault();
            }
        }
    }
}
