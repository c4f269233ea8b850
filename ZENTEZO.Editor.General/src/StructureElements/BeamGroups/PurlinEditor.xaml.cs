/*
 * Fills the purlin property panel. SetSource keeps the Purlin objects and gives child editors
 * either the purlins or MultiValueProperty wrappers over one purlin property, so an edit reaches
 * every selected purlin. Rods come from the purlins' non-null rod settings, and sheeting comes
 * from their base sheeting elements. The purlins are registered with StructuralDesignMainWindow at
 * the end. The auto split handler asks it to update only once a selection is held.
 */
using ZENTEZO.Structures.Usermakros;
using System.Linq;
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
    [EditorType(typeof(Purlin))]
    public partial class PurlinEditor : UserControl, IEditorControl
    {
        public PurlinEditor()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Null until SetSource runs; the handler uses this to skip updates before any purlins are
        /// loaded.
        /// </summary>
        Purlin[] beamgroups;

        /// <summary>
        /// The auto split box has been clicked: the purlins are laid again on the truss points.
        /// </summary>
        private void sectionSelector_PropertyChanged(object sender, RoutedEventArgs e)
        {
            if (beamgroups != null)
                StructuralDesignMainWindow.UpdateStructuralObjects();
        }
        public void SetSource(params object[] objects)
        {
            // Non-Purlin objects are dropped. An empty selection still runs every step below, with
            // empty arrays.
            beamgroups = objects.OfType<Purlin>().ToArray();
            editor_autotrusssplit.DataContext = new MultiValueProperty(nameof(Purlin.AutoSnapTrussPoints), beamgroups);
            checkbox_creategergi.DataContext = new MultiValueProperty(nameof(Purlin.IsCreateRod), beamgroups);
            checkbox_createsheeting.DataContext = new MultiValueProperty(nameof(Purlin.IsCreateSheeting), beamgroups);
            editor_section.LabelText = "Section";
            editor_section.SetSource(beamgroups);
            editor_aralık.SetData(beamgroups);
            sureklieditör.Setdata(beamgroups);
            editor_ofset.SetData(beamgroups);
            // The purlins' alignment out of the roof plane, and their offset from it.
            editor_mainaling.SetData(new MultiValueProperty(nameof(Purlin.PlaneOutMainAling), beamgroups));
            editor_planeout.SetData(new MultiValueProperty(nameof(Purlin.PlaneOutAling), beamgroups), new MultiValueProperty(nameof(Purlin.PlaneOutOfset), beamgroups));
            // The rods between the purlins, and their section.
            var rods = beamgroups.Select(b => b.RodPropertyBase).Where(r => r != null).ToArray();
            // Only purlins with rod settings contribute, so the rod count can be smaller than the
            // purlin count.
            editor_rod.setdata(rods);
            seceditor_rod.LabelText = "Rod Section";
            // The section editor edits each rod's SectionSelector, not the rod itself.
            seceditor_rod.SetSource(rods.Select(r => r.SectionSelector).ToArray());
            editor_sheetingsec.SetData(beamgroups.Select(b => b.basesheting).OfType<Structures.StructureElements.StructureElement>().ToArray(), beamgroups);
            // The material editor edits the purlins' material.
            editor_design.SetData(beamgroups, new MultiValueProperty(nameof(Purlin.Material), beamgroups));
            StructuralDesignMainWindow.AddStructuralObjects(beamgroups);
        }
        public string Header => "Purlin";
    }
}
