/*
 * Registered through EditorType as the IEditorControl for Stair. It narrows the selection to
 * stairs and feeds the size panel, the section editor, the step editor, and the top and bottom
 * restraint editors. Nothing is updated when no stair is selected.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using System;
using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Editor.StructureElements.Stairs
{
    /// <summary>
    /// StairEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(Stair))]
    public partial class StairEditor : UserControl, IEditorControl
    {
        public StairEditor()
        {
            InitializeComponent();
        }


        public void SetSource(params Object[] objects)
        {
            // Each panel shows and edits its value on every selected stair.
            var stairs = objects.OfType<Stair>().ToArray();
            if (stairs.Length == 0)
                return;
            // The stairs go in twice: as the stairs to edit and as the parent objects that
            // StairSize passes to ParentObjectForRefresh.
            editor_size.Setdata(stairs, stairs);
            HandRaillingEditor.SetSections(editor_section, stairs, s => s.SectionSelector);
            editor_step.Setdata(stairs);
            // Restraints are assigned only when every stair has one. If any is null, the node
            // editor keeps its earlier restraints instead of getting a null entry.
            if (stairs.All(s => s.TopRestraint != null))
                editor_nodetop.Restraints = stairs.Select(s => s.TopRestraint).ToArray();
            if (stairs.All(s => s.BottomRestraint != null))
                editor_nodebottom.Restraints = stairs.Select(s => s.BottomRestraint).ToArray();
        }

        public string Header
        {
            get
            {
                return null;
            }
        }
    }
}
