/*
 * Binds two checkboxes to the first-frame and last-frame visibility flags of a set of frame
 * groups. Each checkbox gets its own MultiValueProperty, built from the property name and the
 * groups, so one editor serves a whole selection.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    /// <summary>
    /// Interaction logic for FrameGroupBaseFirstLastVisible.xaml
    /// </summary>
    public partial class FrameGroupBaseFirstLastVisible : UserControl
    {
        public FrameGroupBaseFirstLastVisible()
        {
            InitializeComponent();
        }
        public void SetData(FrameGroupBase[] framegroups)
        {
            checkbox_first.DataContext = new MultiValueProperty(nameof(FrameGroupBase.IsVisibleFirtFrame), framegroups);
            checkbox_last.DataContext = new MultiValueProperty(nameof(FrameGroupBase.IsVisibleLastFrame), framegroups);
        }
    }
}
