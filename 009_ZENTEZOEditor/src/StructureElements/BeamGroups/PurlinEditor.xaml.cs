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
        
        private void sectionSelector_PropertyChanged(object sender, RoutedEventArgs e)
        {
          
        }
        /// <summary>
        /// Cast throws if any selected object is not a Purlin.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var beamgroups = objects.Cast<Purlin>().ToArray();
            editor_section.LabelText = "Section";
            editor_section.SetSource(beamgroups);
            editor_aralık.SetData(beamgroups);
            sureklieditör.SetData(beamgroups);
            editor_ofset.SetData(beamgroups);
            // False is passed as isortadikme.
            editor_mainaling.SetData(beamgroups, false);
            editor_planeout.SetData(beamgroups);
            editor_rod.SetData(beamgroups);
            seceditor_rod.LabelText = "Rod Section";
            seceditor_rod.SetSource(beamgroups);
            editor_sheetingsec.SetData(beamgroups);
            // The material editor is bound to Purlin.RollProperty.
            editor_design.SetData(beamgroups,Purlin.RollProperty);
            // Registers the same selection with the main window after every sub-editor is bound.
            StructuralDesignMainWindow.AddStructuralObjects(beamgroups);
        }
        public string Header => "Purlin";
    }
}
