/*
 * Edits the BeamGroup objects found among those passed to SetSource and hands them to child
 * editors for section, spacing, offsets, alignment, sheeting, material and plane-out settings. The
 * checkbox and alignment editors receive MultiValueProperty objects built from a BeamGroup
 * property name and the whole selection.
 */
using ZENTEZO.Structures.Usermakros;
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
    [EditorType(typeof(BeamGroup))]
    public partial class BeamGroupEditor : UserControl,IEditorControl
    {
        public BeamGroupEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            var beamgroups = objects.OfType<BeamGroup>().ToArray();
            // Groups are split by whether any of their frames has a different z at DrawStart and
            // DrawEnd. A count of 2 means the selection mixes both kinds, for example one group
            // with a frame from z 0 to z 3 and one whose frames all keep the same z. In that case
            // both checkboxes are disabled.
            if (beamgroups.GroupBy(x => x.Frames.Any(f => f.DrawStart.z != f.DrawEnd.z)).Count() == 2)
            { this.chechkbox_forcesurface.IsEnabled = false;checkbox_createsheeting.IsEnabled = false; }
            this.editor_section.SetSource(beamgroups);
            this.editor_aralık.SetData(beamgroups);
            this.editor_ofset.SetData(beamgroups);

            this.editor_mainaling.SetData(new MultiValueProperty(nameof(BeamGroup.PlaneOutMainAling), beamgroups));
            // Groups whose CreatedSheetings is null contribute an empty list, so the flattened
            // array holds the sheetings of all the other groups.
            this.editor_sheetingsec.SetData(beamgroups.SelectMany(b => b.CreatedSheetings ?? new System.Collections.Generic.List<Structures.StructureElements.StructureElement>()).ToArray(), beamgroups);

            this.editor_design.SetData(beamgroups, new MultiValueProperty(nameof(BeamGroup.Material), beamgroups));

            this.editor_planeout.SetData(new MultiValueProperty(nameof(BeamGroup.PlaneOutAling), beamgroups), new MultiValueProperty(nameof(BeamGroup.PlaneOutOfset), beamgroups));
            this.checkbox_createsheeting.DataContext = new MultiValueProperty(nameof(BeamGroup.IsCreateSheeting), beamgroups);
            this.chechkbox_forcesurface.DataContext = new MultiValueProperty(nameof(BeamGroup.IsForceAlingment), beamgroups);
        }

        public string Header { get { return "Kiriş Grup Denetleyici"; } }
    }
}
