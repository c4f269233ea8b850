using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    /// <summary>
    /// Interaction logic for BeamGroupEditor.xaml
    /// </summary>
    public partial class BeamGroupEditor : UserControl,IEditorControl
    {
        public BeamGroupEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each object that is not a BeamGroup becomes null, and the vertex access below then
        /// throws.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var beamgroups = objects.Select((t, g) => t as BeamGroup).ToArray();
            // Two groups mean the selection mixes beams whose end levels differ with beams whose
            // end levels match. In that case both sheeting checkboxes are disabled.
            if (beamgroups.GroupBy(x => x.vertex.FrameEnd.Level != x.vertex.FrameStart.Level).Count() == 2)
            { this.chechkbox_forcesurface.IsEnabled = false;checkbox_createsheeting.IsEnabled = false; }
            this.editor_section.SetSource(beamgroups.Select((t) => t.vertex.Section.SectionDesign).ToArray());
            this.editor_aralık.SetData(beamgroups);
            this.editor_ofset.SetData(beamgroups);

            this.editor_mainaling.FrameGroups = beamgroups;
            this.editor_sheetingsec.FrameGroups = (beamgroups);

            this.editor_design.SetDesignData(beamgroups);

            this.editor_planeout.SetData(beamgroups);
            // Checked only when every group has a suface.
            this.checkbox_createsheeting.IsChecked = beamgroups.All(k => k.suface != null);
            // Reflects the first group only. With no groups it becomes null.
            this.chechkbox_forcesurface.IsChecked = beamgroups.Select(t => (bool?)t.vertex.ForceToSheetingSupport.Value).FirstOrDefault();
        }

        public string Header { get { return "Kiriş Grup Denetleyici"; } }
    }
}
