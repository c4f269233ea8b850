using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    public partial class GroupDesignEditors : UserControl
    {
        public GroupDesignEditors()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The caller chooses which property the material editor edits; each panel passes its
        /// groups' material.
        /// </summary>
        public void SetData(StructureGroup[] groups, MultiValueProperty materialproperty)
        {
            editor_material.Visibility = materialproperty == null ? Visibility.Collapsed : Visibility.Visible;
            if (materialproperty != null)
                editor_material.setdata(materialproperty);
            // Each checkbox edits its analysis option of every group.
            checkbox_analizdışı.DataContext = new MultiValueProperty(nameof(StructureGroup.IsNonAnalysisElement), groups);
            checkbox_summass.DataContext = new MultiValueProperty(nameof(StructureGroup.IsLumpMass), groups);
            checkbox_blockaraeleman.DataContext = new MultiValueProperty(nameof(StructureGroup.BlockAraEleman), groups);
            // Only Tension is hidden when the groups hold at least one frame group, and is shown
            // only when they hold none.
            var framegroups = groups.OfType<FrameGroupBase>().ToArray();
            if(framegroups.Length > 0)
            {
                label_sadececekme.Visibility = Visibility.Collapsed;
                checkbox_onlycekme.Visibility = Visibility.Collapsed;
            }
            else
            {
                label_sadececekme.Visibility = Visibility.Visible;
                checkbox_onlycekme.Visibility = Visibility.Visible;
            }
        }
    }
}
