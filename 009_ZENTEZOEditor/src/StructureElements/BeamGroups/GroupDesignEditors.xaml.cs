using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.Usermakros;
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
        /// The caller chooses which property the material editor edits; each panel passes its own
        /// RollProperty.
        /// </summary>
        public void SetData(StructureGroup[] groups, MultiValueProperty materialproperty)
        {
            editor_material.SetData(groups, materialproperty);
            // Each checkbox shows what UserMacros.CheckIsValueTrue reports for that property
            // across all groups.
            checkbox_analizdışı.IsChecked = UserMacros.CheckIsValueTrue(groups, StructureGroup.IsExcludedFromAnalysisProperty);
            checkbox_summass.IsChecked = UserMacros.CheckIsValueTrue(groups, Structure3D.AddMassToCombineProperty);
            checkbox_blockaraeleman.IsChecked = UserMacros.CheckIsValueTrue(groups, StructureGroup.IsSpecialRestraintProperty);
            checkbox_onlycekme.IsChecked=UserMacros.CheckIsValueTrue(groups, StructureGroup.IsOnlyTensionProperty);
            // Only Tension is hidden when the cast yields at least one frame group, and is shown
            // only when it yields none.
            var framegroups = FrameGroupBase.CastTo(groups);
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
