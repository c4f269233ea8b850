/*
 * Edits the two repeat distances of beam groups through text boxes bound to MultiValueProperty
 * objects over each group's FrameRepeat. The groups are passed to the first/last visibility editor
 * when the first group has a section selector.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Usermakros;
using SectionDesigner;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    /// <summary>
    /// Interaction logic for BeamGroupSizeEditor.xaml
    /// </summary>
    public partial class BeamGroupSizeEditor : UserControl
    {
        public BeamGroupSizeEditor()
        {
            InitializeComponent();
        }

        public void SetData(BeamGroup[] framegroups,object[] parentgroups=null)
        {

            // A group without a FrameRepeat is given a new FrameRepeat(0, 0, 0, 0) here, so
            // opening the editor changes such groups before any value is typed.
            var repeats = framegroups.Select(t => t.GroupFrameRepeat ?? (t.GroupFrameRepeat = new FrameRepeat(0, 0, 0, 0))).ToArray();
            this.SecondDistance = new MultiValueProperty(nameof(FrameRepeat.Distance2), repeats);
            textbox_second.DataContext = this.SecondDistance;   
               
           

            this.FirstDistance = new MultiValueProperty(nameof(FrameRepeat.Distance1), repeats);
            textbox_first.DataContext = this.FirstDistance;

            
      


            // Only the first group is checked, so the array must hold at least one group.
            if (framegroups[0].SectionSelector != null)
            this.editor_firstlastvisible.SetData(framegroups);
            else
                editor_firstlastvisible.IsEnabled= false;
        }

        public MultiValueProperty FirstDistance { get; set; }
        public MultiValueProperty SecondDistance { get; set; }
    }
}
