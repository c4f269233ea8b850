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

            // Read and written through the cDistance2 dependency property of each group.
            this.SecondDistance = new MultiValueProperty(t => t.GetValue(BeamGroup.cDistance2Property), (t, s) => t.SetValue(BeamGroup.cDistance2Property, s), framegroups);   
               
           

            // The test passes whenever the first entry is not null. If it is null, FirstDistance
            // keeps its earlier value.
            if (framegroups[0] is BeamGroup bm) this.FirstDistance = new MultiValueProperty(t => ((BeamGroup)t).CDistanceYValue,(t,s)=>((BeamGroup)t).CDistanceYValue=s, framegroups);

            
      


            // The first group alone decides whether the first/last visibility editor is filled or
            // disabled.
            if (framegroups[0].SectionReference != null)
            this.editor_firstlastvisible.SetData(framegroups);
            else
                editor_firstlastvisible.IsEnabled= false;
        }

        public MultiValueProperty FirstDistance { get; set; }
        public MultiValueProperty SecondDistance { get; set; }
    }
}
